// com/dalsavik/client-error.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class CrossInvitationError : GeneratedMessage<CrossInvitationError, CrossInvitationError.Builder> {
    /// <summary>
    /// An empty builder for a field-less message; the built message means something only through
    /// its type.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<CrossInvitationError, Builder> { }
  }
}
