// com/dalsavik/response.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class SocialNetworkAccessTokenGetResponse : GeneratedMessage<SocialNetworkAccessTokenGetResponse, SocialNetworkAccessTokenGetResponse.Builder> {
    /// <summary>
    /// The token is one string in field 1; HasSocialNetworkAccessToken and the builder setter use
    /// the same number, which must stay in step.
    /// </summary>
    [F(1)] public string SocialNetworkAccessToken => Get<string>(1);
    public bool HasSocialNetworkAccessToken => Has(1);
    internal sealed class Builder : GeneratedBuilder<SocialNetworkAccessTokenGetResponse, Builder> {
      public Builder SetSocialNetworkAccessToken(string value) => Set(1, value);
    }
  }
}
