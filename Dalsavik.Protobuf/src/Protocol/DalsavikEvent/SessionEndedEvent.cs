// com/dalsavik/client-event.proto, inferred
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class SessionEndedEvent : GeneratedMessage<SessionEndedEvent, SessionEndedEvent.Builder> {
    /// <summary>
    /// With nothing to set, the builder only builds; the arrival of the event is itself the
    /// information.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<SessionEndedEvent, Builder> { }
  }
}
