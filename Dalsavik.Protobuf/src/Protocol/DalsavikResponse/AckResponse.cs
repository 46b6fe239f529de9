// com/dalsavik/response.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class AckResponse : GeneratedMessage<AckResponse, AckResponse.Builder> {
    /// <summary>
    /// The builder adds no setters to its base, so no fields of this message are declared here.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<AckResponse, Builder> { }
  }
}
