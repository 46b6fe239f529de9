// com/dalsavik/request.proto, inferred: field numbers chosen here
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ScheduleConferenceRequest : GeneratedMessage<ScheduleConferenceRequest, ScheduleConferenceRequest.Builder> {
    /// <summary>
    /// Eight single fields (1 to 8) are followed by two repeated ones (9 and 10). Each single field
    /// has a Has flag; the lists do not, and an empty list means none was given.
    /// </summary>
    [F(1)] public long StartAtTimestamp => Get<long>(1);
    public bool HasStartAtTimestamp => Has(1);
    /// <summary>
    /// Duration is an int and StartAtTimestamp is a long. Neither type can be null, so a 0 from
    /// either getter is ambiguous without its Has flag.
    /// </summary>
    [F(2)] public int Duration => Get<int>(2);
    public bool HasDuration => Has(2);
    [F(3)] public string TimezoneId => Get<string>(3);
    public bool HasTimezoneId => Has(3);
    /// <summary>
    /// MeetingId is bytes at 4, while MeetId is text at 6. They are separate fields, so setting one
    /// does not fill the other.
    /// </summary>
    [F(4)] public ByteString MeetingId => Get<ByteString>(4);
    public bool HasMeetingId => Has(4);
    [F(5)] public string ConferenceTitle => Get<string>(5);
    public bool HasConferenceTitle => Has(5);
    [F(6)] public string MeetId => Get<string>(6);
    public bool HasMeetId => Has(6);
    [F(7)] public string ConferenceDescription => Get<string>(7);
    public bool HasConferenceDescription => Has(7);
    [F(8)] public string RecurrenceRule => Get<string>(8);
    public bool HasRecurrenceRule => Has(8);
    /// <summary>
    /// Guests can be given by id (bytes, field 9), by mail (text, field 10), or both. Each list is
    /// built on its own.
    /// </summary>
    [F(9)] public IList<ByteString> GuestIdsList => GetList<ByteString>(9);
    [F(10)] public IList<string> GuestMailsList => GetList<string>(10);
    /// <summary>
    /// The list methods come in threes per field: Add for one value, AddRange for a sequence, and
    /// Clear to empty it. Each must use the same number as its GetList.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<ScheduleConferenceRequest, Builder> {
      public Builder SetStartAtTimestamp(long value) => Set(1, value);
      public Builder SetDuration(int value) => Set(2, value);
      public Builder SetTimezoneId(string value) => Set(3, value);
      public Builder SetMeetingId(ByteString value) => Set(4, value);
      public Builder SetConferenceTitle(string value) => Set(5, value);
      public Builder SetMeetId(string value) => Set(6, value);
      public Builder SetConferenceDescription(string value) => Set(7, value);
      public Builder SetRecurrenceRule(string value) => Set(8, value);
      public Builder AddGuestIds(ByteString value) => Add(9, value);
      public Builder AddRangeGuestIds(IEnumerable<ByteString> values) => AddRange(9, values);
      public Builder ClearGuestIds() => Clear(9);
      public Builder AddGuestMails(string value) => Add(10, value);
      public Builder AddRangeGuestMails(IEnumerable<string> values) => AddRange(10, values);
      public Builder ClearGuestMails() => Clear(10);
    }
  }
}
