// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ContactSubscriptionRequest : GeneratedMessage<ContactSubscriptionRequest, ContactSubscriptionRequest.Builder> {
    /// <summary>
    /// Same shape as AcceptContactSubscriptionRequest: one ByteString ContactId at number 1, read
    /// by the getter and HasContactId and written by SetContactId.
    /// </summary>
    [F(1)] public ByteString ContactId => Get<ByteString>(1);
    public bool HasContactId => Has(1);
    internal sealed class Builder : GeneratedBuilder<ContactSubscriptionRequest, Builder> {
      public Builder SetContactId(ByteString value) => Set(1, value);
    }
  }
}
