// com/dalsavik/client-common.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class MeetingEvent : GeneratedMessage<MeetingEvent, MeetingEvent.Builder> {
    /// <summary>
    /// MeetingId (1) has the same ByteString type as Meeting.MeetingId, and MeetingEventId (3) and
    /// ProfileId (5) are ByteStrings too. Each has its own Has check.
    /// </summary>
    [F(1)] public ByteString MeetingId => Get<ByteString>(1);
    public bool HasMeetingId => Has(1);
    [F(2)] public long Timestamp => Get<long>(2);
    public bool HasTimestamp => Has(2);
    [F(3)] public ByteString MeetingEventId => Get<ByteString>(3);
    public bool HasMeetingEventId => Has(3);
    /// <summary>
    /// MeetingType holds a MeetingEventType. Check HasMeetingType before switching on it, since a
    /// message may leave field 4 out.
    /// </summary>
    [F(4)] public MeetingEventType MeetingType => Get<MeetingEventType>(4);
    public bool HasMeetingType => Has(4);
    [F(5)] public ByteString ProfileId => Get<ByteString>(5);
    public bool HasProfileId => Has(5);
    /// <summary>
    /// AttributesList (6) is a repeated Param with no Has check. The builder changes it only
    /// through Add, AddRange and Clear on number 6.
    /// </summary>
    [F(6)] public IList<Param> AttributesList => GetList<Param>(6);
    internal sealed class Builder : GeneratedBuilder<MeetingEvent, Builder> {
      public Builder SetMeetingId(ByteString value) => Set(1, value);
      public Builder SetTimestamp(long value) => Set(2, value);
      public Builder SetMeetingEventId(ByteString value) => Set(3, value);
      public Builder SetMeetingType(MeetingEventType value) => Set(4, value);
      public Builder SetProfileId(ByteString value) => Set(5, value);
      public Builder AddAttributes(Param value) => Add(6, value);
      public Builder AddRangeAttributes(IEnumerable<Param> values) => AddRange(6, values);
      public Builder ClearAttributes() => Clear(6);
    }
  }
}
