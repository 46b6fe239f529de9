// com/dalsavik/response.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ReferralProgramLoadedResponse : GeneratedMessage<ReferralProgramLoadedResponse, ReferralProgramLoadedResponse.Builder> {
    /// <summary>
    /// Two 32-bit counts, one in field 1 and one in field 2, each with a Has property on its own
    /// field number.
    /// </summary>
    [F(1)] public int SentInvitations => Get<int>(1);
    public bool HasSentInvitations => Has(1);
    [F(2)] public int QualifiedInvitations => Get<int>(2);
    public bool HasQualifiedInvitations => Has(2);
    internal sealed class Builder : GeneratedBuilder<ReferralProgramLoadedResponse, Builder> {
      /// <summary>
      /// The two setters write fields 1 and 2 and are independent, so either count can be set
      /// without the other.
      /// </summary>
      public Builder SetSentInvitations(int value) => Set(1, value);
      public Builder SetQualifiedInvitations(int value) => Set(2, value);
    }
  }
}
