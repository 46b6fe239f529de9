// com/dalsavik/push_up.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class PresenceUpdatedPushUp : GeneratedMessage<PresenceUpdatedPushUp, PresenceUpdatedPushUp.Builder> {
    /// <summary>
    /// Timestamp is at key 1, UserId bytes at key 2 and PresenceStatus at key 3, each with a Has
    /// check. The own-presence message drops the user id and moves PresenceStatus to key 2.
    /// </summary>
    [F(1)] public long Timestamp => Get<long>(1);
    public bool HasTimestamp => Has(1);
    [F(2)] public ByteString UserId => Get<ByteString>(2);
    public bool HasUserId => Has(2);
    [F(3)] public PresenceStatus PresenceStatus => Get<PresenceStatus>(3);
    public bool HasPresenceStatus => Has(3);
    internal sealed class Builder : GeneratedBuilder<PresenceUpdatedPushUp, Builder> {
      public Builder SetTimestamp(long value) => Set(1, value);
      public Builder SetUserId(ByteString value) => Set(2, value);
      /// <summary>
      /// This writes key 3, the key PresenceStatus reads.
      /// </summary>
      public Builder SetPresenceStatus(PresenceStatus value) => Set(3, value);
    }
  }
}
