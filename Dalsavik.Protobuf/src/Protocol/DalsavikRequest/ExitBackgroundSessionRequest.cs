// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ExitBackgroundSessionRequest : GeneratedMessage<ExitBackgroundSessionRequest, ExitBackgroundSessionRequest.Builder> {
    /// <summary>
    /// Like its enter counterpart, this builder declares no setters here, and only the message's
    /// type distinguishes it.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<ExitBackgroundSessionRequest, Builder> { }
  }
}
