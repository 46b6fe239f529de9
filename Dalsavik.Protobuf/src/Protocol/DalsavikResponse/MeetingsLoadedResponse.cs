// com/dalsavik/response.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class MeetingsLoadedResponse : GeneratedMessage<MeetingsLoadedResponse, MeetingsLoadedResponse.Builder> {
    /// <summary>
    /// Meetings are repeated field 1, read as a list with no Has property.
    /// </summary>
    [F(1)] public IList<Meeting> MeetingsList => GetList<Meeting>(1);
    internal sealed class Builder : GeneratedBuilder<MeetingsLoadedResponse, Builder> {
      /// <summary>
      /// AddMeetings appends one, AddRangeMeetings several and ClearMeetings empties the list; each
      /// returns the builder so calls chain.
      /// </summary>
      public Builder AddMeetings(Meeting value) => Add(1, value);
      public Builder AddRangeMeetings(IEnumerable<Meeting> values) => AddRange(1, values);
      public Builder ClearMeetings() => Clear(1);
    }
  }
}
