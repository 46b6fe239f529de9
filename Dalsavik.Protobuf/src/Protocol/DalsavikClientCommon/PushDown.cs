// com/dalsavik/client-common.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class PushDown : GeneratedMessage<PushDown, PushDown.Builder> {
    /// <summary>
    /// PushDown declares no fields or setters of its own, and its Builder adds nothing to the base
    /// builder.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<PushDown, Builder> { }
  }
}
