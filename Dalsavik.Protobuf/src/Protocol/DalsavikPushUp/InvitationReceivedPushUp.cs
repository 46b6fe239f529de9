// com/dalsavik/push_up.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class InvitationReceivedPushUp : GeneratedMessage<InvitationReceivedPushUp, InvitationReceivedPushUp.Builder> {
    /// <summary>
    /// ConferenceId, SecurityToken, ConferenceManagerHost, ConferenceManagerPort and InviterId hold
    /// keys 1 to 5 as single values with Has checks. Key 6 is the Invitation list and key 7 is
    /// ConferenceInfo.
    /// </summary>
    [F(1)] public ByteString ConferenceId => Get<ByteString>(1);
    public bool HasConferenceId => Has(1);
    [F(2)] public string SecurityToken => Get<string>(2);
    public bool HasSecurityToken => Has(2);
    [F(3)] public string ConferenceManagerHost => Get<string>(3);
    public bool HasConferenceManagerHost => Has(3);
    /// <summary>
    /// The port is a plain int read from key 4, and this class makes no range check, so values
    /// outside 0 to 65535 are not rejected here.
    /// </summary>
    [F(4)] public int ConferenceManagerPort => Get<int>(4);
    public bool HasConferenceManagerPort => Has(4);
    [F(5)] public ByteString InviterId => Get<ByteString>(5);
    public bool HasInviterId => Has(5);
    /// <summary>
    /// InvitationsList is the only repeated field, and unlike keys 1 to 5 and 7 it has no Has
    /// check.
    /// </summary>
    [F(6)] public IList<Invitation> InvitationsList => GetList<Invitation>(6);
    [F(7)] public ConferenceInfo ConferenceInfo => Get<ConferenceInfo>(7);
    public bool HasConferenceInfo => Has(7);
    internal sealed class Builder : GeneratedBuilder<InvitationReceivedPushUp, Builder> {
      public Builder SetConferenceId(ByteString value) => Set(1, value);
      public Builder SetSecurityToken(string value) => Set(2, value);
      public Builder SetConferenceManagerHost(string value) => Set(3, value);
      public Builder SetConferenceManagerPort(int value) => Set(4, value);
      public Builder SetInviterId(ByteString value) => Set(5, value);
      /// <summary>
      /// Invitations are appended one at a time or as a sequence, and ClearInvitations removes them
      /// all together.
      /// </summary>
      public Builder AddInvitations(Invitation value) => Add(6, value);
      public Builder AddRangeInvitations(IEnumerable<Invitation> values) => AddRange(6, values);
      public Builder ClearInvitations() => Clear(6);
      public Builder SetConferenceInfo(ConferenceInfo value) => Set(7, value);
    }
  }
}
