// com/dalsavik/client-common.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ContactProfile : GeneratedMessage<ContactProfile, ContactProfile.Builder> {
    /// <summary>
    /// UserId is a ByteString at field 1 and Login a string at field 2. They are independent
    /// fields, and either may be set without the other.
    /// </summary>
    [F(1)] public ByteString UserId => Get<ByteString>(1);
    public bool HasUserId => Has(1);
    [F(2)] public string Login => Get<string>(2);
    public bool HasLogin => Has(2);
    /// <summary>
    /// PresenceStatus at field 3 and the nested Profile at field 4 each have a Has check on the
    /// same number as the getter and the Builder setter.
    /// </summary>
    [F(3)] public PresenceStatus PresenceStatus => Get<PresenceStatus>(3);
    public bool HasPresenceStatus => Has(3);
    [F(4)] public Profile Profile => Get<Profile>(4);
    public bool HasProfile => Has(4);
    internal sealed class Builder : GeneratedBuilder<ContactProfile, Builder> {
      public Builder SetUserId(ByteString value) => Set(1, value);
      public Builder SetLogin(string value) => Set(2, value);
      public Builder SetPresenceStatus(PresenceStatus value) => Set(3, value);
      public Builder SetProfile(Profile value) => Set(4, value);
    }
  }
}
