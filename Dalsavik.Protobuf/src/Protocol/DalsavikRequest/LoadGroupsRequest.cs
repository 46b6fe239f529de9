// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class LoadGroupsRequest : GeneratedMessage<LoadGroupsRequest, LoadGroupsRequest.Builder> {
    /// <summary>
    /// The builder declares no setters here, so this request is sent with no field content.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<LoadGroupsRequest, Builder> { }
  }
}
