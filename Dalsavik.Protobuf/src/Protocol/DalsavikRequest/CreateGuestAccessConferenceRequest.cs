// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class CreateGuestAccessConferenceRequest : GeneratedMessage<CreateGuestAccessConferenceRequest, CreateGuestAccessConferenceRequest.Builder> {
    /// <summary>
    /// The builder declares no setters here, so the request is built with no fields and is told
    /// apart from other requests only by its type.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<CreateGuestAccessConferenceRequest, Builder> { }
  }
}
