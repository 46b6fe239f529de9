// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class GetSocialNetworkAccessTokenRequest : GeneratedMessage<GetSocialNetworkAccessTokenRequest, GetSocialNetworkAccessTokenRequest.Builder> {
    /// <summary>
    /// The social network code in slot 1 is the only field. SetSocialNetworkCode writes it, and
    /// HasSocialNetworkCode reports whether it was given.
    /// </summary>
    [F(1)] public string SocialNetworkCode => Get<string>(1);
    public bool HasSocialNetworkCode => Has(1);
    internal sealed class Builder : GeneratedBuilder<GetSocialNetworkAccessTokenRequest, Builder> {
      public Builder SetSocialNetworkCode(string value) => Set(1, value);
    }
  }
}
