// com/dalsavik/push_up.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class MeetingEventAddedOrUpdatedPushUp : GeneratedMessage<MeetingEventAddedOrUpdatedPushUp, MeetingEventAddedOrUpdatedPushUp.Builder> {
    /// <summary>
    /// MeetingEvent entries repeated under key 1 are the message's only content, and the list has
    /// no Has accessor.
    /// </summary>
    [F(1)] public IList<MeetingEvent> MeetingEventsList => GetList<MeetingEvent>(1);
    internal sealed class Builder : GeneratedBuilder<MeetingEventAddedOrUpdatedPushUp, Builder> {
      /// <summary>
      /// This appends to key 1. AddRangeMeetingEvents does the same for a sequence, and
      /// ClearMeetingEvents removes every entry.
      /// </summary>
      public Builder AddMeetingEvents(MeetingEvent value) => Add(1, value);
      public Builder AddRangeMeetingEvents(IEnumerable<MeetingEvent> values) => AddRange(1, values);
      public Builder ClearMeetingEvents() => Clear(1);
    }
  }
}
