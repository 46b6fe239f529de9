// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class DisconnectRequest : GeneratedMessage<DisconnectRequest, DisconnectRequest.Builder> {
    /// <summary>
    /// The builder declares no setters here, so the request is sent with no field content of its
    /// own.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<DisconnectRequest, Builder> { }
  }
}
