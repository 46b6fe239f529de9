// com/dalsavik/push_up.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ScheduledConferenceActivityUpdatedPushUp : GeneratedMessage<ScheduledConferenceActivityUpdatedPushUp, ScheduledConferenceActivityUpdatedPushUp.Builder> {
    /// <summary>
    /// Repeated field 1: the list getter and the builder's Add, AddRange and Clear all pass the
    /// number 1, so a renumbering must change all four together. There is no Has member for this
    /// field.
    /// </summary>
    [F(1)] public IList<ScheduledConferenceActivity> ScheduledConferencesUpdatedList => GetList<ScheduledConferenceActivity>(1);
    internal sealed class Builder : GeneratedBuilder<ScheduledConferenceActivityUpdatedPushUp, Builder> {
      public Builder AddScheduledConferencesUpdated(ScheduledConferenceActivity value) => Add(1, value);
      /// <summary>
      /// Appends a whole sequence of activities to field 1 in one call instead of repeated single
      /// adds.
      /// </summary>
      public Builder AddRangeScheduledConferencesUpdated(IEnumerable<ScheduledConferenceActivity> values) => AddRange(1, values);
      public Builder ClearScheduledConferencesUpdated() => Clear(1);
    }
  }
}
