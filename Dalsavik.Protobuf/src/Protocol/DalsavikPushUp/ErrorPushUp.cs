// com/dalsavik/push_up.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ErrorPushUp : GeneratedMessage<ErrorPushUp, ErrorPushUp.Builder> {
    /// <summary>
    /// The builder declares no setters, and the message declares no accessors for any field.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<ErrorPushUp, Builder> { }
  }
}
