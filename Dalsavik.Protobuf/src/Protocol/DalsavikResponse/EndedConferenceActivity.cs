// com/dalsavik/response.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class EndedConferenceActivity : GeneratedMessage<EndedConferenceActivity, EndedConferenceActivity.Builder> {
    /// <summary>
    /// Timestamp (field 1) and Duration (field 4) are both longs. Nothing here fixes their units,
    /// so arithmetic between them relies on what the sender uses.
    /// </summary>
    [F(1)] public long Timestamp => Get<long>(1);
    public bool HasTimestamp => Has(1);
    /// <summary>
    /// Participants are whole ShortProfile values, not the ConferenceParticipant records of
    /// ConferenceJoinedResponse, and the list has no Has property.
    /// </summary>
    [F(2)] public IList<ShortProfile> ParticipantsList => GetList<ShortProfile>(2);
    [F(3)] public EndedConferenceActivityStatus Status => Get<EndedConferenceActivityStatus>(3);
    public bool HasStatus => Has(3);
    [F(4)] public long Duration => Get<long>(4);
    public bool HasDuration => Has(4);
    /// <summary>
    /// ConferenceInfo sits at field 5 here, against 6 in ConferenceCreatedResponse and 7 in
    /// ActiveConferenceActivity.
    /// </summary>
    [F(5)] public ConferenceInfo ConferenceInfo => Get<ConferenceInfo>(5);
    public bool HasConferenceInfo => Has(5);
    internal sealed class Builder : GeneratedBuilder<EndedConferenceActivity, Builder> {
      public Builder SetTimestamp(long value) => Set(1, value);
      public Builder AddParticipants(ShortProfile value) => Add(2, value);
      public Builder AddRangeParticipants(IEnumerable<ShortProfile> values) => AddRange(2, values);
      public Builder ClearParticipants() => Clear(2);
      public Builder SetStatus(EndedConferenceActivityStatus value) => Set(3, value);
      public Builder SetDuration(long value) => Set(4, value);
      public Builder SetConferenceInfo(ConferenceInfo value) => Set(5, value);
    }
  }
}
