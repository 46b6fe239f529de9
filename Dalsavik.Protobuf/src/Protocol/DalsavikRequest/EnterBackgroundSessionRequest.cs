// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class EnterBackgroundSessionRequest : GeneratedMessage<EnterBackgroundSessionRequest, EnterBackgroundSessionRequest.Builder> {
    /// <summary>
    /// The builder declares no setters here, so this request carries no fields and is told apart
    /// from other requests by its type.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<EnterBackgroundSessionRequest, Builder> { }
  }
}
