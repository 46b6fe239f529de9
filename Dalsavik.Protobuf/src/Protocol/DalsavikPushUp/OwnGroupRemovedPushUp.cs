// com/dalsavik/push_up.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class OwnGroupRemovedPushUp : GeneratedMessage<OwnGroupRemovedPushUp, OwnGroupRemovedPushUp.Builder> {
    /// <summary>
    /// Unlike the added and modified group messages, key 1 here holds a byte-string GroupId rather
    /// than a Group message.
    /// </summary>
    [F(1)] public ByteString GroupId => Get<ByteString>(1);
    public bool HasGroupId => Has(1);
    internal sealed class Builder : GeneratedBuilder<OwnGroupRemovedPushUp, Builder> {
      public Builder SetGroupId(ByteString value) => Set(1, value);
    }
  }
}
