// com/dalsavik/push_up.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class OwnEventsClearedPushUp : GeneratedMessage<OwnEventsClearedPushUp, OwnEventsClearedPushUp.Builder> {
    /// <summary>
    /// Timestamp is a single long at key 1, and BadgeCounterTypesList repeats BadgeCounterType
    /// values at key 2 with no Has check.
    /// </summary>
    [F(1)] public long Timestamp => Get<long>(1);
    public bool HasTimestamp => Has(1);
    [F(2)] public IList<BadgeCounterType> BadgeCounterTypesList => GetList<BadgeCounterType>(2);
    internal sealed class Builder : GeneratedBuilder<OwnEventsClearedPushUp, Builder> {
      public Builder SetTimestamp(long value) => Set(1, value);
      /// <summary>
      /// This appends one badge counter type, and nothing here stops the same type from appearing
      /// twice. ClearBadgeCounterTypes empties key 2.
      /// </summary>
      public Builder AddBadgeCounterTypes(BadgeCounterType value) => Add(2, value);
      public Builder AddRangeBadgeCounterTypes(IEnumerable<BadgeCounterType> values) => AddRange(2, values);
      public Builder ClearBadgeCounterTypes() => Clear(2);
    }
  }
}
