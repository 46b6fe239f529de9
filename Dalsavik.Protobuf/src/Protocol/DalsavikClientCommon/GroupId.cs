// com/dalsavik/client-common.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class GroupId : GeneratedMessage<GroupId, GroupId.Builder> {
    /// <summary>
    /// The message pairs two fields: a raw ByteString Id at 1 and a GroupType at 2, each with its
    /// own Has check.
    /// </summary>
    [F(1)] public ByteString Id => Get<ByteString>(1);
    public bool HasId => Has(1);
    [F(2)] public GroupType Type => Get<GroupType>(2);
    public bool HasType => Has(2);
    internal sealed class Builder : GeneratedBuilder<GroupId, Builder> {
      public Builder SetId(ByteString value) => Set(1, value);
      public Builder SetType(GroupType value) => Set(2, value);
    }
  }
}
