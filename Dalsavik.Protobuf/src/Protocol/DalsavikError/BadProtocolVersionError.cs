// com/dalsavik/client-error.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class BadProtocolVersionError : GeneratedMessage<BadProtocolVersionError, BadProtocolVersionError.Builder> {
    /// <summary>
    /// No fields, so the empty builder only yields the message;
    /// LoginFailedCause.BAD_PROTOCOL_VERSION names the same condition.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<BadProtocolVersionError, Builder> { }
  }
}
