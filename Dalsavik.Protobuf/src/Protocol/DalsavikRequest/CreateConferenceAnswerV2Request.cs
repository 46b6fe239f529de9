// com/dalsavik/request.proto, inferred: field numbers chosen here
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class CreateConferenceAnswerV2Request : GeneratedMessage<CreateConferenceAnswerV2Request, CreateConferenceAnswerV2Request.Builder> {
    /// <summary>
    /// All six fields match CreateConferenceAnswerRequest in number and type. Here the two differ
    /// only by class, and each has its own handle in DalsavikRequest.
    /// </summary>
    [F(1)] public ByteString ConferenceId => Get<ByteString>(1);
    public bool HasConferenceId => Has(1);
    [F(2)] public string SecurityToken => Get<string>(2);
    public bool HasSecurityToken => Has(2);
    [F(3)] public ByteString UserId => Get<ByteString>(3);
    public bool HasUserId => Has(3);
    /// <summary>
    /// ToPeerId (4) and SessionDescription (5) are single values, each read and written under the
    /// same number by its getter, Has check and setter.
    /// </summary>
    [F(4)] public ByteString ToPeerId => Get<ByteString>(4);
    public bool HasToPeerId => Has(4);
    [F(5)] public ConferenceSessionDescription SessionDescription => Get<ConferenceSessionDescription>(5);
    public bool HasSessionDescription => Has(5);
    /// <summary>
    /// Repeated field 6 has no Has member. AddSessionCandidates, AddRangeSessionCandidates and
    /// ClearSessionCandidates all edit that one list.
    /// </summary>
    [F(6)] public IList<ConferenceSessionCandidate> SessionCandidatesList => GetList<ConferenceSessionCandidate>(6);
    internal sealed class Builder : GeneratedBuilder<CreateConferenceAnswerV2Request, Builder> {
      public Builder SetConferenceId(ByteString value) => Set(1, value);
      public Builder SetSecurityToken(string value) => Set(2, value);
      public Builder SetUserId(ByteString value) => Set(3, value);
      public Builder SetToPeerId(ByteString value) => Set(4, value);
      public Builder SetSessionDescription(ConferenceSessionDescription value) => Set(5, value);
      public Builder AddSessionCandidates(ConferenceSessionCandidate value) => Add(6, value);
      public Builder AddRangeSessionCandidates(IEnumerable<ConferenceSessionCandidate> values) => AddRange(6, values);
      public Builder ClearSessionCandidates() => Clear(6);
    }
  }
}
