// com/dalsavik/client-common.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class Group : GeneratedMessage<Group, Group.Builder> {
    /// <summary>
    /// F(1) and the number passed to Get, Has and the builder's Set must stay the same, and must
    /// match the field number in client-common.proto.
    /// </summary>
    [F(1)] public GroupId GroupId => Get<GroupId>(1);
    public bool HasGroupId => Has(1);
    [F(2)] public string GroupName => Get<string>(2);
    public bool HasGroupName => Has(2);
    internal sealed class Builder : GeneratedBuilder<Group, Builder> {
      public Builder SetGroupId(GroupId value) => Set(1, value);
      public Builder SetGroupName(string value) => Set(2, value);
    }
  }
}
