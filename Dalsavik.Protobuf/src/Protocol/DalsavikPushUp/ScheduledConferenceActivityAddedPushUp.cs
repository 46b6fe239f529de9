// com/dalsavik/push_up.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ScheduledConferenceActivityAddedPushUp : GeneratedMessage<ScheduledConferenceActivityAddedPushUp, ScheduledConferenceActivityAddedPushUp.Builder> {
    /// <summary>
    /// ScheduledConferenceActivity entries repeat under key 1, and the list has no Has check.
    /// </summary>
    [F(1)] public IList<ScheduledConferenceActivity> ScheduledConferencesAddedList => GetList<ScheduledConferenceActivity>(1);
    internal sealed class Builder : GeneratedBuilder<ScheduledConferenceActivityAddedPushUp, Builder> {
      /// <summary>
      /// This appends one entry. AddRangeScheduledConferencesAdded appends a sequence and
      /// ClearScheduledConferencesAdded removes every entry at key 1.
      /// </summary>
      public Builder AddScheduledConferencesAdded(ScheduledConferenceActivity value) => Add(1, value);
      public Builder AddRangeScheduledConferencesAdded(IEnumerable<ScheduledConferenceActivity> values) => AddRange(1, values);
      public Builder ClearScheduledConferencesAdded() => Clear(1);
    }
  }
}
