// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class LoadContactEventsRequest : GeneratedMessage<LoadContactEventsRequest, LoadContactEventsRequest.Builder> {
    /// <summary>
    /// The builder declares no setters here, so the request is sent empty and is identified by its
    /// type.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<LoadContactEventsRequest, Builder> { }
  }
}
