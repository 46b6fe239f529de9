// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class CheckVersionRequest : GeneratedMessage<CheckVersionRequest, CheckVersionRequest.Builder> {
    /// <summary>
    /// No fields are declared here, so the builder offers no setters beyond those of its base
    /// class.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<CheckVersionRequest, Builder> { }
  }
}
