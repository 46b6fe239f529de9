// com/dalsavik/push_up.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class UserRegisteredPushUp : GeneratedMessage<UserRegisteredPushUp, UserRegisteredPushUp.Builder> {
    /// <summary>
    /// Each property and its Has check read the number that the matching builder setter writes:
    /// UserId 1, Login 2, Nickname 3, GroupId 4.
    /// </summary>
    [F(1)] public ByteString UserId => Get<ByteString>(1);
    public bool HasUserId => Has(1);
    [F(2)] public string Login => Get<string>(2);
    public bool HasLogin => Has(2);
    [F(3)] public string Nickname => Get<string>(3);
    public bool HasNickname => Has(3);
    /// <summary>
    /// GroupId is a typed GroupId value, while the user itself is identified by a raw ByteString at
    /// number 1.
    /// </summary>
    [F(4)] public GroupId GroupId => Get<GroupId>(4);
    public bool HasGroupId => Has(4);
    internal sealed class Builder : GeneratedBuilder<UserRegisteredPushUp, Builder> {
      public Builder SetUserId(ByteString value) => Set(1, value);
      public Builder SetLogin(string value) => Set(2, value);
      public Builder SetNickname(string value) => Set(3, value);
      public Builder SetGroupId(GroupId value) => Set(4, value);
    }
  }
}
