// com/dalsavik/client-common.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ConferenceSessionDescription : GeneratedMessage<ConferenceSessionDescription, ConferenceSessionDescription.Builder> {
    /// <summary>
    /// Type and Sdp are plain strings at fields 1 and 2. This class stores them as given and
    /// neither reads nor validates the SDP text.
    /// </summary>
    [F(1)] public string Type => Get<string>(1);
    public bool HasType => Has(1);
    [F(2)] public string Sdp => Get<string>(2);
    public bool HasSdp => Has(2);
    internal sealed class Builder : GeneratedBuilder<ConferenceSessionDescription, Builder> {
      public Builder SetType(string value) => Set(1, value);
      public Builder SetSdp(string value) => Set(2, value);
    }
  }
}
