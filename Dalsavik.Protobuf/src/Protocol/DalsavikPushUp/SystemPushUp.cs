// com/dalsavik/push_up.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class SystemPushUp : GeneratedMessage<SystemPushUp, SystemPushUp.Builder> {
    /// <summary>
    /// No fields are declared here, so the builder adds no setters beyond its base class.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<SystemPushUp, Builder> { }
  }
}
