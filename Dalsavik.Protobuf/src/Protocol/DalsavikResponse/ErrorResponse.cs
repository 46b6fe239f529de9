// com/dalsavik/response.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ErrorResponse : GeneratedMessage<ErrorResponse, ErrorResponse.Builder> {
    /// <summary>
    /// The builder adds no setters, and like AckResponse, no fields are declared here.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<ErrorResponse, Builder> { }
  }
}
