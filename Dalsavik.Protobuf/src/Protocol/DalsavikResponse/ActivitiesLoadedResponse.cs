// com/dalsavik/response.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ActivitiesLoadedResponse : GeneratedMessage<ActivitiesLoadedResponse, ActivitiesLoadedResponse.Builder> {
    /// <summary>
    /// Three repeated fields split activities into active (1), ended (2) and scheduled (3) lists.
    /// None has a Has property, so callers judge each category only by its list's contents.
    /// </summary>
    [F(1)] public IList<ActiveConferenceActivity> ActiveConferencesList => GetList<ActiveConferenceActivity>(1);
    [F(2)] public IList<EndedConferenceActivity> EndedConferencesList => GetList<EndedConferenceActivity>(2);
    [F(3)] public IList<ScheduledConferenceActivity> ScheduledConferencesList => GetList<ScheduledConferenceActivity>(3);
    /// <summary>
    /// Each category has an Add, AddRange and Clear trio bound to one field number. Copying a trio
    /// without updating its number would send items into another category's list, and
    /// ClearActiveConferences empties only field 1.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<ActivitiesLoadedResponse, Builder> {
      public Builder AddActiveConferences(ActiveConferenceActivity value) => Add(1, value);
      public Builder AddRangeActiveConferences(IEnumerable<ActiveConferenceActivity> values) => AddRange(1, values);
      public Builder ClearActiveConferences() => Clear(1);
      public Builder AddEndedConferences(EndedConferenceActivity value) => Add(2, value);
      public Builder AddRangeEndedConferences(IEnumerable<EndedConferenceActivity> values) => AddRange(2, values);
      public Builder ClearEndedConferences() => Clear(2);
      public Builder AddScheduledConferences(ScheduledConferenceActivity value) => Add(3, value);
      public Builder AddRangeScheduledConferences(IEnumerable<ScheduledConferenceActivity> values) => AddRange(3, values);
      public Builder ClearScheduledConferences() => Clear(3);
    }
  }
}
