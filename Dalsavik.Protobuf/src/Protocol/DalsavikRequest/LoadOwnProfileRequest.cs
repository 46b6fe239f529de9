// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class LoadOwnProfileRequest : GeneratedMessage<LoadOwnProfileRequest, LoadOwnProfileRequest.Builder> {
    /// <summary>
    /// No fields are declared, so the builder has no setters of its own and is built empty.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<LoadOwnProfileRequest, Builder> { }
  }
}
