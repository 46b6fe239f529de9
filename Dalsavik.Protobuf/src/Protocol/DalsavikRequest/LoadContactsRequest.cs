// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class LoadContactsRequest : GeneratedMessage<LoadContactsRequest, LoadContactsRequest.Builder> {
    /// <summary>
    /// The builder declares no setters here, so only the message's type distinguishes this request.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<LoadContactsRequest, Builder> { }
  }
}
