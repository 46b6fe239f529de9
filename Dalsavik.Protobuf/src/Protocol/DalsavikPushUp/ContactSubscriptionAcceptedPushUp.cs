// com/dalsavik/push_up.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ContactSubscriptionAcceptedPushUp : GeneratedMessage<ContactSubscriptionAcceptedPushUp, ContactSubscriptionAcceptedPushUp.Builder> {
    /// <summary>
    /// Field 1 embeds the contact's full ShortProfile rather than just an id.
    /// </summary>
    [F(1)] public ShortProfile Contact => Get<ShortProfile>(1);
    public bool HasContact => Has(1);
    /// <summary>
    /// GroupId is a message type, held at field 2.
    /// </summary>
    [F(2)] public GroupId GroupId => Get<GroupId>(2);
    public bool HasGroupId => Has(2);
    /// <summary>
    /// Field 3 is a 64-bit integer; ContactSubscriptionReceivedPushUp keeps the same kind of value
    /// at field 2, so the numbers differ between the two.
    /// </summary>
    [F(3)] public long UtcTimestamp => Get<long>(3);
    public bool HasUtcTimestamp => Has(3);
    internal sealed class Builder : GeneratedBuilder<ContactSubscriptionAcceptedPushUp, Builder> {
      public Builder SetContact(ShortProfile value) => Set(1, value);
      public Builder SetGroupId(GroupId value) => Set(2, value);
      public Builder SetUtcTimestamp(long value) => Set(3, value);
    }
  }
}
