// com/dalsavik/response.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ConferenceRejoinedResponse : GeneratedMessage<ConferenceRejoinedResponse, ConferenceRejoinedResponse.Builder> {
    /// <summary>
    /// Only the participant list is held, at field 1 here rather than field 2 as in
    /// ConferenceJoinedResponse. It has no Has property, and the builder's Add, AddRange and Clear
    /// all target field 1.
    /// </summary>
    [F(1)] public IList<ConferenceParticipant> ParticipantsList => GetList<ConferenceParticipant>(1);
    internal sealed class Builder : GeneratedBuilder<ConferenceRejoinedResponse, Builder> {
      public Builder AddParticipants(ConferenceParticipant value) => Add(1, value);
      public Builder AddRangeParticipants(IEnumerable<ConferenceParticipant> values) => AddRange(1, values);
      public Builder ClearParticipants() => Clear(1);
    }
  }
}
