// com/dalsavik/push_up.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class OwnGroupModifiedPushUp : GeneratedMessage<OwnGroupModifiedPushUp, OwnGroupModifiedPushUp.Builder> {
    /// <summary>
    /// The layout matches the group-added message: one Group under key 1 with a Has check.
    /// </summary>
    [F(1)] public Group Group => Get<Group>(1);
    public bool HasGroup => Has(1);
    internal sealed class Builder : GeneratedBuilder<OwnGroupModifiedPushUp, Builder> {
      /// <summary>
      /// This writes key 1, the key Group reads.
      /// </summary>
      public Builder SetGroup(Group value) => Set(1, value);
    }
  }
}
