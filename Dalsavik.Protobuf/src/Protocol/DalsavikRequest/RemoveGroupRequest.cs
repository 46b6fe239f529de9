// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class RemoveGroupRequest : GeneratedMessage<RemoveGroupRequest, RemoveGroupRequest.Builder> {
    /// <summary>
    /// GroupId is raw bytes under number 1, the same type ModifyGroupRequest uses for its GroupId.
    /// </summary>
    [F(1)] public ByteString GroupId => Get<ByteString>(1);
    public bool HasGroupId => Has(1);
    internal sealed class Builder : GeneratedBuilder<RemoveGroupRequest, Builder> {
      public Builder SetGroupId(ByteString value) => Set(1, value);
    }
  }
}
