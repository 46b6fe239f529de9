// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class LinkSocialNetworkAccountRequest : GeneratedMessage<LinkSocialNetworkAccountRequest, LinkSocialNetworkAccountRequest.Builder> {
    /// <summary>
    /// This request has two strings: the social network code in slot 1 and the social network id in
    /// slot 2, each with its own Has check. Both are strings, so only the slot number tells them
    /// apart.
    /// </summary>
    [F(1)] public string SocialNetworkCode => Get<string>(1);
    public bool HasSocialNetworkCode => Has(1);
    [F(2)] public string SocialNetworkId => Get<string>(2);
    public bool HasSocialNetworkId => Has(2);
    internal sealed class Builder : GeneratedBuilder<LinkSocialNetworkAccountRequest, Builder> {
      public Builder SetSocialNetworkCode(string value) => Set(1, value);
      public Builder SetSocialNetworkId(string value) => Set(2, value);
    }
  }
}
