// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class SetSocialNetworkAccessTokenRequest : GeneratedMessage<SetSocialNetworkAccessTokenRequest, SetSocialNetworkAccessTokenRequest.Builder> {
    /// <summary>
    /// Both values are text: the network code at 1 and the access token at 2. Swapping the setters'
    /// numbers would store the token where the code is read.
    /// </summary>
    [F(1)] public string SocialNetworkCode => Get<string>(1);
    public bool HasSocialNetworkCode => Has(1);
    [F(2)] public string SocialNetworkAccessToken => Get<string>(2);
    public bool HasSocialNetworkAccessToken => Has(2);
    internal sealed class Builder : GeneratedBuilder<SetSocialNetworkAccessTokenRequest, Builder> {
      public Builder SetSocialNetworkCode(string value) => Set(1, value);
      public Builder SetSocialNetworkAccessToken(string value) => Set(2, value);
    }
  }
}
