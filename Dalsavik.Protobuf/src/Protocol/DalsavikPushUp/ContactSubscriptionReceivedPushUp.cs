// com/dalsavik/push_up.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ContactSubscriptionReceivedPushUp : GeneratedMessage<ContactSubscriptionReceivedPushUp, ContactSubscriptionReceivedPushUp.Builder> {
    /// <summary>
    /// Sender is a full ShortProfile at field 1, so names and photo id come along with the user id.
    /// </summary>
    [F(1)] public ShortProfile Sender => Get<ShortProfile>(1);
    public bool HasSender => Has(1);
    /// <summary>
    /// UtcTimestamp is field 2 here but field 3 in the accepted push, which puts GroupId in
    /// between.
    /// </summary>
    [F(2)] public long UtcTimestamp => Get<long>(2);
    public bool HasUtcTimestamp => Has(2);
    internal sealed class Builder : GeneratedBuilder<ContactSubscriptionReceivedPushUp, Builder> {
      public Builder SetSender(ShortProfile value) => Set(1, value);
      public Builder SetUtcTimestamp(long value) => Set(2, value);
    }
  }
}
