// com/dalsavik/push_up.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class EventUpdatedPushUp : GeneratedMessage<EventUpdatedPushUp, EventUpdatedPushUp.Builder> {
    /// <summary>
    /// The layout matches the added-event message: a list of Event under key 1 with no Has
    /// accessor.
    /// </summary>
    [F(1)] public IList<Event> EventUpdatedList => GetList<Event>(1);
    internal sealed class Builder : GeneratedBuilder<EventUpdatedPushUp, Builder> {
      /// <summary>
      /// AddEventUpdated appends one entry, AddRangeEventUpdated appends a sequence, and
      /// ClearEventUpdated empties key 1.
      /// </summary>
      public Builder AddEventUpdated(Event value) => Add(1, value);
      public Builder AddRangeEventUpdated(IEnumerable<Event> values) => AddRange(1, values);
      public Builder ClearEventUpdated() => Clear(1);
    }
  }
}
