// com/dalsavik/client-common.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class Meeting : GeneratedMessage<Meeting, Meeting.Builder> {
    /// <summary>
    /// Each scalar field ties a getter, a Has check and a builder setter to one number. Check
    /// HasMeetingId before MeetingId where an absent id must be told apart.
    /// </summary>
    [F(1)] public ByteString MeetingId => Get<ByteString>(1);
    public bool HasMeetingId => Has(1);
    /// <summary>
    /// Participants (2) and events (3) are repeated fields with no Has check, so test the list's
    /// Count instead. The builder edits them with Add, AddRange and Clear on the same number.
    /// </summary>
    [F(2)] public IList<ShortProfile> ParticipantsList => GetList<ShortProfile>(2);
    [F(3)] public IList<MeetingEvent> MeetingEventsList => GetList<MeetingEvent>(3);
    [F(4)] public ConferenceInfo ConferenceInfo => Get<ConferenceInfo>(4);
    public bool HasConferenceInfo => Has(4);
    /// <summary>
    /// ReadTimestamp is a long in field 5. Read HasReadTimestamp first where an unset field must
    /// differ from zero.
    /// </summary>
    [F(5)] public long ReadTimestamp => Get<long>(5);
    public bool HasReadTimestamp => Has(5);
    internal sealed class Builder : GeneratedBuilder<Meeting, Builder> {
      public Builder SetMeetingId(ByteString value) => Set(1, value);
      public Builder AddParticipants(ShortProfile value) => Add(2, value);
      public Builder AddRangeParticipants(IEnumerable<ShortProfile> values) => AddRange(2, values);
      public Builder ClearParticipants() => Clear(2);
      public Builder AddMeetingEvents(MeetingEvent value) => Add(3, value);
      public Builder AddRangeMeetingEvents(IEnumerable<MeetingEvent> values) => AddRange(3, values);
      public Builder ClearMeetingEvents() => Clear(3);
      public Builder SetConferenceInfo(ConferenceInfo value) => Set(4, value);
      public Builder SetReadTimestamp(long value) => Set(5, value);
    }
  }
}
