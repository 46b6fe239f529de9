// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class SendDalsavikInvitationRequest : GeneratedMessage<SendDalsavikInvitationRequest, SendDalsavikInvitationRequest.Builder> {
    /// <summary>
    /// Login is text under number 1. HasLogin and SetLogin keep the same number as this getter.
    /// </summary>
    [F(1)] public string Login => Get<string>(1);
    public bool HasLogin => Has(1);
    internal sealed class Builder : GeneratedBuilder<SendDalsavikInvitationRequest, Builder> {
      public Builder SetLogin(string value) => Set(1, value);
    }
  }
}
