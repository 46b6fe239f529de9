// com/dalsavik/push_up.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ScheduledConferenceActivityDeletedPushUp : GeneratedMessage<ScheduledConferenceActivityDeletedPushUp, ScheduledConferenceActivityDeletedPushUp.Builder> {
    /// <summary>
    /// The only field uses key 3, not 1, so the getter and all three builder methods must keep
    /// using 3 or they would address different keys.
    /// </summary>
    [F(3)] public IList<string> MeetDeletedIdsList => GetList<string>(3);
    internal sealed class Builder : GeneratedBuilder<ScheduledConferenceActivityDeletedPushUp, Builder> {
      /// <summary>
      /// The ids here are strings, not the byte strings used in the event-deleted message.
      /// </summary>
      public Builder AddMeetDeletedIds(string value) => Add(3, value);
      public Builder AddRangeMeetDeletedIds(IEnumerable<string> values) => AddRange(3, values);
      public Builder ClearMeetDeletedIds() => Clear(3);
    }
  }
}
