// com/dalsavik/client-error.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class TransientError : GeneratedMessage<TransientError, TransientError.Builder> {
    /// <summary>
    /// No fields and no setters; the builder exists only to produce this empty message type.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<TransientError, Builder> { }
  }
}
