// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ModifyGroupRequest : GeneratedMessage<ModifyGroupRequest, ModifyGroupRequest.Builder> {
    /// <summary>
    /// GroupId is bytes under number 1 and GroupName is text under 2. HasGroupId and HasGroupName
    /// report each separately, and either setter can be called without the other.
    /// </summary>
    [F(1)] public ByteString GroupId => Get<ByteString>(1);
    public bool HasGroupId => Has(1);
    [F(2)] public string GroupName => Get<string>(2);
    public bool HasGroupName => Has(2);
    internal sealed class Builder : GeneratedBuilder<ModifyGroupRequest, Builder> {
      public Builder SetGroupId(ByteString value) => Set(1, value);
      public Builder SetGroupName(string value) => Set(2, value);
    }
  }
}
