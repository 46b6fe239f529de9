// com/dalsavik/response.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class EventsLoadedResponse : GeneratedMessage<EventsLoadedResponse, EventsLoadedResponse.Builder> {
    /// <summary>
    /// A single repeated field of Event messages sits at number 1 with no Has property. AddEvents,
    /// AddRangeEvents and ClearEvents all target that number.
    /// </summary>
    [F(1)] public IList<Event> EventsList => GetList<Event>(1);
    internal sealed class Builder : GeneratedBuilder<EventsLoadedResponse, Builder> {
      public Builder AddEvents(Event value) => Add(1, value);
      public Builder AddRangeEvents(IEnumerable<Event> values) => AddRange(1, values);
      public Builder ClearEvents() => Clear(1);
    }
  }
}
