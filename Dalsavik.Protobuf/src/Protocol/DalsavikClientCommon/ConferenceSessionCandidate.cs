// com/dalsavik/client-common.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ConferenceSessionCandidate : GeneratedMessage<ConferenceSessionCandidate, ConferenceSessionCandidate.Builder> {
    /// <summary>
    /// All three fields are optional, each with a Has check: SdpMid is a string at 1, SdpMlineIndex
    /// an int at 2 and Sdp a string at 3.
    /// </summary>
    [F(1)] public string SdpMid => Get<string>(1);
    public bool HasSdpMid => Has(1);
    /// <summary>
    /// HasSdpMlineIndex tells an unset index from a set index of 0, which the int value alone
    /// cannot show.
    /// </summary>
    [F(2)] public int SdpMlineIndex => Get<int>(2);
    public bool HasSdpMlineIndex => Has(2);
    [F(3)] public string Sdp => Get<string>(3);
    public bool HasSdp => Has(3);
    internal sealed class Builder : GeneratedBuilder<ConferenceSessionCandidate, Builder> {
      public Builder SetSdpMid(string value) => Set(1, value);
      public Builder SetSdpMlineIndex(int value) => Set(2, value);
      public Builder SetSdp(string value) => Set(3, value);
    }
  }
}
