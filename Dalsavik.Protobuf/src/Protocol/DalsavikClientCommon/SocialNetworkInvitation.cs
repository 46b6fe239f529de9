// com/dalsavik/client-common.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class SocialNetworkInvitation : GeneratedMessage<SocialNetworkInvitation, SocialNetworkInvitation.Builder> {
    /// <summary>
    /// All three fields are strings; UserId here is text, unlike the ByteString ids in ShortProfile
    /// and the push messages.
    /// </summary>
    [F(1)] public string UserId => Get<string>(1);
    public bool HasUserId => Has(1);
    /// <summary>
    /// FirstName and LastName use a capital N, while ShortProfile spells Firstname and Lastname, so
    /// mapping code must name each side as written.
    /// </summary>
    [F(2)] public string FirstName => Get<string>(2);
    public bool HasFirstName => Has(2);
    [F(3)] public string LastName => Get<string>(3);
    public bool HasLastName => Has(3);
    internal sealed class Builder : GeneratedBuilder<SocialNetworkInvitation, Builder> {
      public Builder SetUserId(string value) => Set(1, value);
      public Builder SetFirstName(string value) => Set(2, value);
      public Builder SetLastName(string value) => Set(3, value);
    }
  }
}
