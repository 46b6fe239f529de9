// com/dalsavik/client-error.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class AlreadyLoggedError : GeneratedMessage<AlreadyLoggedError, AlreadyLoggedError.Builder> {
    /// <summary>
    /// The builder has no setters because the message has no fields, so its type is the whole
    /// report.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<AlreadyLoggedError, Builder> { }
  }
}
