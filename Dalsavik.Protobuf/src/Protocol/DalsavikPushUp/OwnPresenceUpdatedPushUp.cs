// com/dalsavik/push_up.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class OwnPresenceUpdatedPushUp : GeneratedMessage<OwnPresenceUpdatedPushUp, OwnPresenceUpdatedPushUp.Builder> {
    /// <summary>
    /// Timestamp (long) is at key 1 and PresenceStatus at key 2, whereas the other-user variant
    /// puts PresenceStatus at key 3 after a user id at key 2.
    /// </summary>
    [F(1)] public long Timestamp => Get<long>(1);
    public bool HasTimestamp => Has(1);
    [F(2)] public PresenceStatus PresenceStatus => Get<PresenceStatus>(2);
    public bool HasPresenceStatus => Has(2);
    internal sealed class Builder : GeneratedBuilder<OwnPresenceUpdatedPushUp, Builder> {
      public Builder SetTimestamp(long value) => Set(1, value);
      /// <summary>
      /// This writes key 2, which matches PresenceStatus here.
      /// </summary>
      public Builder SetPresenceStatus(PresenceStatus value) => Set(2, value);
    }
  }
}
