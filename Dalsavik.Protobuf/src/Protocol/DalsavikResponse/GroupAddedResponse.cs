// com/dalsavik/response.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class GroupAddedResponse : GeneratedMessage<GroupAddedResponse, GroupAddedResponse.Builder> {
    /// <summary>
    /// GroupId is read from field 1; HasGroupId and the builder's SetGroupId use the same number,
    /// which must stay in step across all three.
    /// </summary>
    [F(1)] public GroupId GroupId => Get<GroupId>(1);
    public bool HasGroupId => Has(1);
    internal sealed class Builder : GeneratedBuilder<GroupAddedResponse, Builder> {
      public Builder SetGroupId(GroupId value) => Set(1, value);
    }
  }
}
