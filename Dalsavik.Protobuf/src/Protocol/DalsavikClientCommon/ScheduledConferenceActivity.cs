// com/dalsavik/client-common.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ScheduledConferenceActivity : GeneratedMessage<ScheduledConferenceActivity, ScheduledConferenceActivity.Builder> {
    /// <summary>
    /// MeetId at field 1 is a string, while the nested ConferenceInfo at 2 carries its own
    /// ByteString ConferenceId and MeetingId. This class does not tie these values together.
    /// </summary>
    [F(1)] public string MeetId => Get<string>(1);
    public bool HasMeetId => Has(1);
    [F(2)] public ConferenceInfo ConferenceInfo => Get<ConferenceInfo>(2);
    public bool HasConferenceInfo => Has(2);
    /// <summary>
    /// NextOccurrenceTimestamp is a raw long at field 3, and nothing here computes it from the
    /// recurrence fields.
    /// </summary>
    [F(3)] public long NextOccurrenceTimestamp => Get<long>(3);
    public bool HasNextOccurrenceTimestamp => Has(3);
    /// <summary>
    /// ParticipantsList is repeated at field 4 and changes only through AddParticipants,
    /// AddRangeParticipants and ClearParticipants.
    /// </summary>
    [F(4)] public IList<ScheduledMeetParticipant> ParticipantsList => GetList<ScheduledMeetParticipant>(4);
    /// <summary>
    /// RecurrenceString at 5 and RecurrenceRule at 7 are separate strings with separate Has checks,
    /// and LiveConferenceId at 6 is a ByteString. None of them is parsed here.
    /// </summary>
    [F(5)] public string RecurrenceString => Get<string>(5);
    public bool HasRecurrenceString => Has(5);
    [F(6)] public ByteString LiveConferenceId => Get<ByteString>(6);
    public bool HasLiveConferenceId => Has(6);
    [F(7)] public string RecurrenceRule => Get<string>(7);
    public bool HasRecurrenceRule => Has(7);
    internal sealed class Builder : GeneratedBuilder<ScheduledConferenceActivity, Builder> {
      public Builder SetMeetId(string value) => Set(1, value);
      public Builder SetConferenceInfo(ConferenceInfo value) => Set(2, value);
      public Builder SetNextOccurrenceTimestamp(long value) => Set(3, value);
      public Builder AddParticipants(ScheduledMeetParticipant value) => Add(4, value);
      public Builder AddRangeParticipants(IEnumerable<ScheduledMeetParticipant> values) => AddRange(4, values);
      public Builder ClearParticipants() => Clear(4);
      public Builder SetRecurrenceString(string value) => Set(5, value);
      public Builder SetLiveConferenceId(ByteString value) => Set(6, value);
      public Builder SetRecurrenceRule(string value) => Set(7, value);
    }
  }
}
