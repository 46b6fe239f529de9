// com/dalsavik/response.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class Contact : GeneratedMessage<Contact, Contact.Builder> {
    /// <summary>
    /// Six optional fields each pair a getter with a Has property on the same number, so readers
    /// check presence field by field. For example, a contact built with only SetUserId and SetLogin
    /// has nothing set at numbers 3 to 6.
    /// </summary>
    [F(1)] public ByteString UserId => Get<ByteString>(1);
    public bool HasUserId => Has(1);
    [F(2)] public string Login => Get<string>(2);
    public bool HasLogin => Has(2);
    [F(3)] public string Nickname => Get<string>(3);
    public bool HasNickname => Has(3);
    [F(4)] public GroupId GroupId => Get<GroupId>(4);
    public bool HasGroupId => Has(4);
    [F(5)] public PresenceStatus PresenceStatus => Get<PresenceStatus>(5);
    public bool HasPresenceStatus => Has(5);
    [F(6)] public long Timestamp => Get<long>(6);
    public bool HasTimestamp => Has(6);
    /// <summary>
    /// The setters share numbers with the getters above. Reordering members is harmless, but
    /// renumbering one side alone breaks the pairing.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<Contact, Builder> {
      public Builder SetUserId(ByteString value) => Set(1, value);
      public Builder SetLogin(string value) => Set(2, value);
      public Builder SetNickname(string value) => Set(3, value);
      public Builder SetGroupId(GroupId value) => Set(4, value);
      public Builder SetPresenceStatus(PresenceStatus value) => Set(5, value);
      public Builder SetTimestamp(long value) => Set(6, value);
    }
  }
}
