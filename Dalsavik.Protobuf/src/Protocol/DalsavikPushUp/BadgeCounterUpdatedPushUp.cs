// com/dalsavik/push_up.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class BadgeCounterUpdatedPushUp : GeneratedMessage<BadgeCounterUpdatedPushUp, BadgeCounterUpdatedPushUp.Builder> {
    /// <summary>
    /// Repeated field 1 with no Has property, so an empty list is what shows that no counters came;
    /// AddBadgeCounters appends one, AddRangeBadgeCounters several, ClearBadgeCounters empties.
    /// </summary>
    [F(1)] public IList<BadgeCounter> BadgeCountersList => GetList<BadgeCounter>(1);
    internal sealed class Builder : GeneratedBuilder<BadgeCounterUpdatedPushUp, Builder> {
      public Builder AddBadgeCounters(BadgeCounter value) => Add(1, value);
      public Builder AddRangeBadgeCounters(IEnumerable<BadgeCounter> values) => AddRange(1, values);
      public Builder ClearBadgeCounters() => Clear(1);
    }
  }
}
