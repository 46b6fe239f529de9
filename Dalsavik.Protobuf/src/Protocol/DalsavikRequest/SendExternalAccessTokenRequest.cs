// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class SendExternalAccessTokenRequest : GeneratedMessage<SendExternalAccessTokenRequest, SendExternalAccessTokenRequest.Builder> {
    /// <summary>
    /// No fields are declared, so the builder has no setters and the request is built with nothing
    /// in it.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<SendExternalAccessTokenRequest, Builder> { }
  }
}
