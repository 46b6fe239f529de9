// com/dalsavik/push_up.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class EventAddedPushUp : GeneratedMessage<EventAddedPushUp, EventAddedPushUp.Builder> {
    /// <summary>
    /// Event entries repeat under key 1 with no Has check, so callers inspect the list.
    /// AddEventAdded appends one, AddRangeEventAdded appends a sequence and ClearEventAdded empties
    /// it.
    /// </summary>
    [F(1)] public IList<Event> EventAddedList => GetList<Event>(1);
    internal sealed class Builder : GeneratedBuilder<EventAddedPushUp, Builder> {
      public Builder AddEventAdded(Event value) => Add(1, value);
      public Builder AddRangeEventAdded(IEnumerable<Event> values) => AddRange(1, values);
      public Builder ClearEventAdded() => Clear(1);
    }
  }
}
