// com/dalsavik/client-common.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ShortProfile : GeneratedMessage<ShortProfile, ShortProfile.Builder> {
    /// <summary>
    /// Field 1 is raw bytes (ByteString), not text; SocialNetworkInvitation keeps its UserId as a
    /// string, so ids do not pass between the two without conversion.
    /// </summary>
    [F(1)] public ByteString UserId => Get<ByteString>(1);
    public bool HasUserId => Has(1);
    [F(2)] public string Nickname => Get<string>(2);
    public bool HasNickname => Has(2);
    [F(3)] public string Firstname => Get<string>(3);
    public bool HasFirstname => Has(3);
    [F(4)] public string Lastname => Get<string>(4);
    public bool HasLastname => Has(4);
    /// <summary>
    /// PhotoId is bytes like UserId, and AvatarUpdatedPushUp carries UserId and PhotoId with these
    /// same types, so values from that push can be set here directly.
    /// </summary>
    [F(5)] public ByteString PhotoId => Get<ByteString>(5);
    public bool HasPhotoId => Has(5);
    /// <summary>
    /// Field 6; the property may share its enum type's name, because C# only forbids a member named
    /// like its enclosing class.
    /// </summary>
    [F(6)] public ShortProfileType ShortProfileType => Get<ShortProfileType>(6);
    public bool HasShortProfileType => Has(6);
    /// <summary>
    /// Each setter writes the number its getter reads; renumbering one side alone would put the
    /// value in a different protobuf field on the wire.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<ShortProfile, Builder> {
      public Builder SetUserId(ByteString value) => Set(1, value);
      public Builder SetNickname(string value) => Set(2, value);
      public Builder SetFirstname(string value) => Set(3, value);
      public Builder SetLastname(string value) => Set(4, value);
      public Builder SetPhotoId(ByteString value) => Set(5, value);
      public Builder SetShortProfileType(ShortProfileType value) => Set(6, value);
    }
  }
}
