// com/dalsavik/request.proto, inferred: field numbers chosen here
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class JoinDemoConferenceRequest : GeneratedMessage<JoinDemoConferenceRequest, JoinDemoConferenceRequest.Builder> {
    /// <summary>
    /// Types nests an Offer whose layout matches JoinConferenceRequest's Offer. It is still a
    /// distinct type, so values cannot move between the two without copying.
    /// </summary>
    internal static class Types {
      internal sealed partial class Offer : GeneratedMessage<Offer, Offer.Builder> {
        /// <summary>
        /// Slot 1 holds the session description with a Has check, and slot 2 holds the repeated
        /// candidates, edited by Add, AddRange and Clear.
        /// </summary>
        [F(1)] public ConferenceSessionDescription SessionDescription => Get<ConferenceSessionDescription>(1);
        public bool HasSessionDescription => Has(1);
        [F(2)] public IList<ConferenceSessionCandidate> SessionCandidatesList => GetList<ConferenceSessionCandidate>(2);
        internal sealed class Builder : GeneratedBuilder<Offer, Builder> {
          public Builder SetSessionDescription(ConferenceSessionDescription value) => Set(1, value);
          public Builder AddSessionCandidates(ConferenceSessionCandidate value) => Add(2, value);
          public Builder AddRangeSessionCandidates(IEnumerable<ConferenceSessionCandidate> values) => AddRange(2, values);
          public Builder ClearSessionCandidates() => Clear(2);
        }
      }
    }
    /// <summary>
    /// Unlike JoinConferenceRequest, this request has no security token, so user id takes slot 2
    /// and device type slot 3 instead of 3 and 4.
    /// </summary>
    [F(1)] public ByteString ConferenceId => Get<ByteString>(1);
    public bool HasConferenceId => Has(1);
    [F(2)] public ByteString UserId => Get<ByteString>(2);
    public bool HasUserId => Has(2);
    [F(3)] public DeviceType DeviceType => Get<DeviceType>(3);
    public bool HasDeviceType => Has(3);
    /// <summary>
    /// The setters write the same slot numbers the getters read, so keep them in step when
    /// renumbering.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<JoinDemoConferenceRequest, Builder> {
      public Builder SetConferenceId(ByteString value) => Set(1, value);
      public Builder SetUserId(ByteString value) => Set(2, value);
      public Builder SetDeviceType(DeviceType value) => Set(3, value);
    }
  }
}
