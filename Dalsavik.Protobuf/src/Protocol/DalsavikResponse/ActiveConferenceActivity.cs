// com/dalsavik/response.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ActiveConferenceActivity : GeneratedMessage<ActiveConferenceActivity, ActiveConferenceActivity.Builder> {
    /// <summary>
    /// Fields 1 to 4 hold the id, token, host and port under the same numbers that
    /// ConferenceCreatedResponse uses. The later fields differ: the invitation list is 6 here and 5
    /// there, and ConferenceInfo is 7 here and 6 there.
    /// </summary>
    [F(1)] public ByteString ConferenceId => Get<ByteString>(1);
    public bool HasConferenceId => Has(1);
    [F(2)] public string SecurityToken => Get<string>(2);
    public bool HasSecurityToken => Has(2);
    [F(3)] public string ConferenceManagerHost => Get<string>(3);
    public bool HasConferenceManagerHost => Has(3);
    [F(4)] public int ConferenceManagerPort => Get<int>(4);
    public bool HasConferenceManagerPort => Has(4);
    [F(5)] public long InvitationTimestamp => Get<long>(5);
    public bool HasInvitationTimestamp => Has(5);
    /// <summary>
    /// This repeated field has no Has property. AddInvitation, AddRangeInvitation and
    /// ClearInvitation all act on field 6, so callers judge it only by the list they get back.
    /// </summary>
    [F(6)] public IList<Invitation> InvitationList => GetList<Invitation>(6);
    [F(7)] public ConferenceInfo ConferenceInfo => Get<ConferenceInfo>(7);
    public bool HasConferenceInfo => Has(7);
    /// <summary>
    /// Each setter returns the builder, so calls chain, e.g.
    /// SetConferenceId(id).SetConferenceManagerPort(443), with each call naming its own field
    /// number.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<ActiveConferenceActivity, Builder> {
      public Builder SetConferenceId(ByteString value) => Set(1, value);
      public Builder SetSecurityToken(string value) => Set(2, value);
      public Builder SetConferenceManagerHost(string value) => Set(3, value);
      public Builder SetConferenceManagerPort(int value) => Set(4, value);
      public Builder SetInvitationTimestamp(long value) => Set(5, value);
      public Builder AddInvitation(Invitation value) => Add(6, value);
      public Builder AddRangeInvitation(IEnumerable<Invitation> values) => AddRange(6, values);
      public Builder ClearInvitation() => Clear(6);
      public Builder SetConferenceInfo(ConferenceInfo value) => Set(7, value);
    }
  }
}
