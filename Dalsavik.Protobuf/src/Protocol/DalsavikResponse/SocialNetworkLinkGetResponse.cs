// com/dalsavik/response.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class SocialNetworkLinkGetResponse : GeneratedMessage<SocialNetworkLinkGetResponse, SocialNetworkLinkGetResponse.Builder> {
    /// <summary>
    /// A single account id string in field 1; HasSocialNetworkAccountId and
    /// SetSocialNetworkAccountId use that same field number.
    /// </summary>
    [F(1)] public string SocialNetworkAccountId => Get<string>(1);
    public bool HasSocialNetworkAccountId => Has(1);
    internal sealed class Builder : GeneratedBuilder<SocialNetworkLinkGetResponse, Builder> {
      public Builder SetSocialNetworkAccountId(string value) => Set(1, value);
    }
  }
}
