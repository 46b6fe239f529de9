// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class LoadFavoritesRequest : GeneratedMessage<LoadFavoritesRequest, LoadFavoritesRequest.Builder> {
    /// <summary>
    /// The builder declares no setters here, so the request carries no fields and is told apart by
    /// its type.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<LoadFavoritesRequest, Builder> { }
  }
}
