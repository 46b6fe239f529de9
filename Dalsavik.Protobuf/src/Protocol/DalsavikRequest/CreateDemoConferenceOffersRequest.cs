// com/dalsavik/request.proto, inferred: field numbers chosen here
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class CreateDemoConferenceOffersRequest : GeneratedMessage<CreateDemoConferenceOffersRequest, CreateDemoConferenceOffersRequest.Builder> {
    /// <summary>
    /// Types holds Offer, a message nested under this request. It is a separate type from the Offer
    /// types nested in other requests, and its field numbering starts again at 1.
    /// </summary>
    internal static class Types {
      internal sealed partial class Offer : GeneratedMessage<Offer, Offer.Builder> {
        /// <summary>
        /// Inside Offer, numbers 1 to 3 belong to Offer alone and do not clash with the outer
        /// request's fields 1 to 3.
        /// </summary>
        [F(1)] public ByteString ToPeerId => Get<ByteString>(1);
        public bool HasToPeerId => Has(1);
        [F(2)] public ConferenceSessionDescription SessionDescription => Get<ConferenceSessionDescription>(2);
        public bool HasSessionDescription => Has(2);
        /// <summary>
        /// Candidates form a repeated field with no Has property, so callers can judge presence
        /// only by the list's count.
        /// </summary>
        [F(3)] public IList<ConferenceSessionCandidate> SessionCandidatesList => GetList<ConferenceSessionCandidate>(3);
        internal sealed class Builder : GeneratedBuilder<Offer, Builder> {
          public Builder SetToPeerId(ByteString value) => Set(1, value);
          public Builder SetSessionDescription(ConferenceSessionDescription value) => Set(2, value);
          /// <summary>
          /// AddSessionCandidates and AddRangeSessionCandidates both write slot 3, the slot
          /// SessionCandidatesList reads; ClearSessionCandidates targets the same slot.
          /// </summary>
          public Builder AddSessionCandidates(ConferenceSessionCandidate value) => Add(3, value);
          public Builder AddRangeSessionCandidates(IEnumerable<ConferenceSessionCandidate> values) => AddRange(3, values);
          public Builder ClearSessionCandidates() => Clear(3);
        }
      }
    }
    [F(1)] public ByteString ConferenceId => Get<ByteString>(1);
    public bool HasConferenceId => Has(1);
    [F(2)] public ByteString UserId => Get<ByteString>(2);
    public bool HasUserId => Has(2);
    /// <summary>
    /// OffersList holds one Offer per entry in field 3, and each entry carries its own ToPeerId, so
    /// a single request can hold offers for several peers.
    /// </summary>
    [F(3)] public IList<Types.Offer> OffersList => GetList<Types.Offer>(3);
    internal sealed class Builder : GeneratedBuilder<CreateDemoConferenceOffersRequest, Builder> {
      public Builder SetConferenceId(ByteString value) => Set(1, value);
      public Builder SetUserId(ByteString value) => Set(2, value);
      public Builder AddOffers(Types.Offer value) => Add(3, value);
      public Builder AddRangeOffers(IEnumerable<Types.Offer> values) => AddRange(3, values);
      public Builder ClearOffers() => Clear(3);
    }
  }
}
