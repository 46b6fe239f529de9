// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class LogoutRequest : GeneratedMessage<LogoutRequest, LogoutRequest.Builder> {
    internal sealed class Builder : GeneratedBuilder<LogoutRequest, Builder> { }
  }
}
