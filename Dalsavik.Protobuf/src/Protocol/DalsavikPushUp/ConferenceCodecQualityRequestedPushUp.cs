// com/dalsavik/push_up.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ConferenceCodecQualityRequestedPushUp : GeneratedMessage<ConferenceCodecQualityRequestedPushUp, ConferenceCodecQualityRequestedPushUp.Builder> {
    /// <summary>
    /// Field 1 holds the conference id as bytes.
    /// </summary>
    [F(1)] public ByteString ConferenceId => Get<ByteString>(1);
    public bool HasConferenceId => Has(1);
    /// <summary>
    /// Field 2 is named FromUserId, where the other conference pushes call their user field UserId.
    /// </summary>
    [F(2)] public ByteString FromUserId => Get<ByteString>(2);
    public bool HasFromUserId => Has(2);
    /// <summary>
    /// QualityIndicator is field 3 here, 5 in the answer push and 6 in the offer push; the type is
    /// ConferenceQualityIndicator in all three.
    /// </summary>
    [F(3)] public ConferenceQualityIndicator QualityIndicator => Get<ConferenceQualityIndicator>(3);
    public bool HasQualityIndicator => Has(3);
    internal sealed class Builder : GeneratedBuilder<ConferenceCodecQualityRequestedPushUp, Builder> {
      public Builder SetConferenceId(ByteString value) => Set(1, value);
      public Builder SetFromUserId(ByteString value) => Set(2, value);
      public Builder SetQualityIndicator(ConferenceQualityIndicator value) => Set(3, value);
    }
  }
}
