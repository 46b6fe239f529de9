// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class RemoveEmailRequest : GeneratedMessage<RemoveEmailRequest, RemoveEmailRequest.Builder> {
    /// <summary>
    /// The address is plain text under number 1. HasEmail pairs with it and must use the same
    /// number as SetEmail.
    /// </summary>
    [F(1)] public string Email => Get<string>(1);
    public bool HasEmail => Has(1);
    internal sealed class Builder : GeneratedBuilder<RemoveEmailRequest, Builder> {
      public Builder SetEmail(string value) => Set(1, value);
    }
  }
}
