// com/dalsavik/push_down.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class KeepAlivePushDown : GeneratedMessage<KeepAlivePushDown, KeepAlivePushDown.Builder> {
    /// <summary>
    /// Empty builder for a field-less message sent as PushDown extension 30000; only its presence
    /// matters.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<KeepAlivePushDown, Builder> { }
  }
}
