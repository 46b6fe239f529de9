// com/dalsavik/response.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ConferenceJoinedResponse : GeneratedMessage<ConferenceJoinedResponse, ConferenceJoinedResponse.Builder> {
    /// <summary>
    /// Types nests this Answer, so it is a different C# type from
    /// DemoConferenceJoinedResponse.Types.Answer even though both hold the same two fields. An
    /// answer built for one cannot be passed to the other's SetAnswer.
    /// </summary>
    internal static class Types {
      internal sealed partial class Answer : GeneratedMessage<Answer, Answer.Builder> {
        [F(1)] public ConferenceSessionDescription SessionDescription => Get<ConferenceSessionDescription>(1);
        public bool HasSessionDescription => Has(1);
        /// <summary>
        /// Candidates are repeated in field 2 beside the single session description in field 1, so
        /// one description can carry any number of candidates, including none.
        /// </summary>
        [F(2)] public IList<ConferenceSessionCandidate> SessionCandidatesList => GetList<ConferenceSessionCandidate>(2);
        internal sealed class Builder : GeneratedBuilder<Answer, Builder> {
          public Builder SetSessionDescription(ConferenceSessionDescription value) => Set(1, value);
          public Builder AddSessionCandidates(ConferenceSessionCandidate value) => Add(2, value);
          public Builder AddRangeSessionCandidates(IEnumerable<ConferenceSessionCandidate> values) => AddRange(2, values);
          public Builder ClearSessionCandidates() => Clear(2);
        }
      }
    }
    [F(1)] public long Ssrc => Get<long>(1);
    public bool HasSsrc => Has(1);
    /// <summary>
    /// Participants form a repeated list in field 2 with no Has property.
    /// ConferenceRejoinedResponse carries the same element type, but at field 1.
    /// </summary>
    [F(2)] public IList<ConferenceParticipant> ParticipantsList => GetList<ConferenceParticipant>(2);
    /// <summary>
    /// Answer (field 3) and QualityIndicator (field 4) are each optional with their own Has
    /// property. Answer's type resolves to the nested Types.Answer above.
    /// </summary>
    [F(3)] public Types.Answer Answer => Get<Types.Answer>(3);
    public bool HasAnswer => Has(3);
    [F(4)] public ConferenceQualityIndicator QualityIndicator => Get<ConferenceQualityIndicator>(4);
    public bool HasQualityIndicator => Has(4);
    internal sealed class Builder : GeneratedBuilder<ConferenceJoinedResponse, Builder> {
      public Builder SetSsrc(long value) => Set(1, value);
      public Builder AddParticipants(ConferenceParticipant value) => Add(2, value);
      public Builder AddRangeParticipants(IEnumerable<ConferenceParticipant> values) => AddRange(2, values);
      public Builder ClearParticipants() => Clear(2);
      public Builder SetAnswer(Types.Answer value) => Set(3, value);
      public Builder SetQualityIndicator(ConferenceQualityIndicator value) => Set(4, value);
    }
  }
}
