// com/dalsavik/push_up.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class OwnConferenceCreatedPushUp : GeneratedMessage<OwnConferenceCreatedPushUp, OwnConferenceCreatedPushUp.Builder> {
    /// <summary>
    /// The first four fields match InvitationReceivedPushUp at keys 1 to 4. Here ConferenceInfo
    /// sits at key 5 rather than key 7, and there is no inviter id or invitation list.
    /// </summary>
    [F(1)] public ByteString ConferenceId => Get<ByteString>(1);
    public bool HasConferenceId => Has(1);
    [F(2)] public string SecurityToken => Get<string>(2);
    public bool HasSecurityToken => Has(2);
    [F(3)] public string ConferenceManagerHost => Get<string>(3);
    public bool HasConferenceManagerHost => Has(3);
    /// <summary>
    /// The port under key 4 is a plain int, and this class makes no range check on it.
    /// </summary>
    [F(4)] public int ConferenceManagerPort => Get<int>(4);
    public bool HasConferenceManagerPort => Has(4);
    [F(5)] public ConferenceInfo ConferenceInfo => Get<ConferenceInfo>(5);
    public bool HasConferenceInfo => Has(5);
    internal sealed class Builder : GeneratedBuilder<OwnConferenceCreatedPushUp, Builder> {
      public Builder SetConferenceId(ByteString value) => Set(1, value);
      public Builder SetSecurityToken(string value) => Set(2, value);
      public Builder SetConferenceManagerHost(string value) => Set(3, value);
      public Builder SetConferenceManagerPort(int value) => Set(4, value);
      /// <summary>
      /// This writes key 5, so code that copies values from the received-invitation message must
      /// map its key 7 to key 5 here.
      /// </summary>
      public Builder SetConferenceInfo(ConferenceInfo value) => Set(5, value);
    }
  }
}
