// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class RefreshBackgroundSessionRequest : GeneratedMessage<RefreshBackgroundSessionRequest, RefreshBackgroundSessionRequest.Builder> {
    /// <summary>
    /// The message declares no fields, so its builder has nothing to set and the request is built
    /// as is.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<RefreshBackgroundSessionRequest, Builder> { }
  }
}
