// com/dalsavik/push_up.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class OwnDalsavikInvitationSentPushUp : GeneratedMessage<OwnDalsavikInvitationSentPushUp, OwnDalsavikInvitationSentPushUp.Builder> {
    /// <summary>
    /// Three single fields have Has checks: the contact id bytes at key 1, the Login string at key
    /// 2 and the GroupId at key 3.
    /// </summary>
    [F(1)] public ByteString ContactId => Get<ByteString>(1);
    public bool HasContactId => Has(1);
    [F(2)] public string Login => Get<string>(2);
    public bool HasLogin => Has(2);
    [F(3)] public GroupId GroupId => Get<GroupId>(3);
    public bool HasGroupId => Has(3);
    internal sealed class Builder : GeneratedBuilder<OwnDalsavikInvitationSentPushUp, Builder> {
      public Builder SetContactId(ByteString value) => Set(1, value);
      /// <summary>
      /// Login is stored as a string, and this class applies no format check.
      /// </summary>
      public Builder SetLogin(string value) => Set(2, value);
      public Builder SetGroupId(GroupId value) => Set(3, value);
    }
  }
}
