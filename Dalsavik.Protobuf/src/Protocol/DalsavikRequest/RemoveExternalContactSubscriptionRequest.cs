// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class RemoveExternalContactSubscriptionRequest : GeneratedMessage<RemoveExternalContactSubscriptionRequest, RemoveExternalContactSubscriptionRequest.Builder> {
    /// <summary>
    /// Guid is carried as a ByteString under number 1, not as a System.Guid. Callers supply its
    /// bytes themselves.
    /// </summary>
    [F(1)] public ByteString Guid => Get<ByteString>(1);
    public bool HasGuid => Has(1);
    internal sealed class Builder : GeneratedBuilder<RemoveExternalContactSubscriptionRequest, Builder> {
      public Builder SetGuid(ByteString value) => Set(1, value);
    }
  }
}
