// com/dalsavik/push_up.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ConferenceOfferCreatedPushUp : GeneratedMessage<ConferenceOfferCreatedPushUp, ConferenceOfferCreatedPushUp.Builder> {
    /// <summary>
    /// Fields 1 to 4 line up with ConferenceAnswerCreatedPushUp: conference id, user id, the
    /// session description at 3 and repeated candidates at 4.
    /// </summary>
    [F(1)] public ByteString ConferenceId => Get<ByteString>(1);
    public bool HasConferenceId => Has(1);
    [F(2)] public ByteString UserId => Get<ByteString>(2);
    public bool HasUserId => Has(2);
    [F(3)] public ConferenceSessionDescription Offer => Get<ConferenceSessionDescription>(3);
    public bool HasOffer => Has(3);
    /// <summary>
    /// Candidates have no Has property, so an offer without candidates shows up as an empty list.
    /// </summary>
    [F(4)] public IList<ConferenceSessionCandidate> CandidatesList => GetList<ConferenceSessionCandidate>(4);
    /// <summary>
    /// DeviceType at field 5 exists only on the offer, which moves QualityIndicator to 6, so offer
    /// and answer keep the quality indicator under different numbers.
    /// </summary>
    [F(5)] public DeviceType DeviceType => Get<DeviceType>(5);
    public bool HasDeviceType => Has(5);
    [F(6)] public ConferenceQualityIndicator QualityIndicator => Get<ConferenceQualityIndicator>(6);
    public bool HasQualityIndicator => Has(6);
    /// <summary>
    /// Each setter writes the number its getter reads: SetOffer writes 3, AddCandidates writes 4,
    /// SetDeviceType writes 5 and SetQualityIndicator writes 6.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<ConferenceOfferCreatedPushUp, Builder> {
      public Builder SetConferenceId(ByteString value) => Set(1, value);
      public Builder SetUserId(ByteString value) => Set(2, value);
      public Builder SetOffer(ConferenceSessionDescription value) => Set(3, value);
      public Builder AddCandidates(ConferenceSessionCandidate value) => Add(4, value);
      public Builder AddRangeCandidates(IEnumerable<ConferenceSessionCandidate> values) => AddRange(4, values);
      public Builder ClearCandidates() => Clear(4);
      public Builder SetDeviceType(DeviceType value) => Set(5, value);
      public Builder SetQualityIndicator(ConferenceQualityIndicator value) => Set(6, value);
    }
  }
}
