// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class LoadActivitiesRequest : GeneratedMessage<LoadActivitiesRequest, LoadActivitiesRequest.Builder> {
    /// <summary>
    /// The builder declares no setters here, so the request carries no field values of its own.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<LoadActivitiesRequest, Builder> { }
  }
}
