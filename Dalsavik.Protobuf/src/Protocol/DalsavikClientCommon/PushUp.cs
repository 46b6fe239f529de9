// com/dalsavik/client-common.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class PushUp : GeneratedMessage<PushUp, PushUp.Builder> {
    /// <summary>
    /// PushUp has no fields of its own; the listeners read its content through HasExtension and
    /// GetExtension.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<PushUp, Builder> { }
  }
}
