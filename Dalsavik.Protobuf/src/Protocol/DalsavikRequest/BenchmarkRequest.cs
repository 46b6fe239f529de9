// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class BenchmarkRequest : GeneratedMessage<BenchmarkRequest, BenchmarkRequest.Builder> {
    /// <summary>
    /// The message declares no fields, so the builder has no setters and builds an empty request.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<BenchmarkRequest, Builder> { }
  }
}
