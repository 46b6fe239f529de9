// com/dalsavik/response.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ContactSubscriptionAcceptedResponse : GeneratedMessage<ContactSubscriptionAcceptedResponse, ContactSubscriptionAcceptedResponse.Builder> {
    /// <summary>
    /// Field 1 holds a ContactProfile rather than the ShortProfile used by
    /// ContactSubscribedResponse, so code handling both responses cannot share one contact type.
    /// GroupId sits at field 2 in both.
    /// </summary>
    [F(1)] public ContactProfile Contact => Get<ContactProfile>(1);
    public bool HasContact => Has(1);
    [F(2)] public GroupId GroupId => Get<GroupId>(2);
    public bool HasGroupId => Has(2);
    internal sealed class Builder : GeneratedBuilder<ContactSubscriptionAcceptedResponse, Builder> {
      public Builder SetContact(ContactProfile value) => Set(1, value);
      public Builder SetGroupId(GroupId value) => Set(2, value);
    }
  }
}
