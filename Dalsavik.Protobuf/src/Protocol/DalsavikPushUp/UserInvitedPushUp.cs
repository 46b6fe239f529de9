// com/dalsavik/push_up.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class UserInvitedPushUp : GeneratedMessage<UserInvitedPushUp, UserInvitedPushUp.Builder> {
    /// <summary>
    /// The getters and builder setters share the numbers 1 to 3. Each getter must keep its setter's
    /// number, or values written through the builder are not read back.
    /// </summary>
    [F(1)] public ByteString ConferenceId => Get<ByteString>(1);
    public bool HasConferenceId => Has(1);
    [F(2)] public ByteString InviterId => Get<ByteString>(2);
    public bool HasInviterId => Has(2);
    /// <summary>
    /// Field 3 is a list with no Has member. Fill it through AddInvitations or AddRangeInvitations,
    /// and empty it with ClearInvitations.
    /// </summary>
    [F(3)] public IList<Invitation> InvitationsList => GetList<Invitation>(3);
    internal sealed class Builder : GeneratedBuilder<UserInvitedPushUp, Builder> {
      public Builder SetConferenceId(ByteString value) => Set(1, value);
      public Builder SetInviterId(ByteString value) => Set(2, value);
      public Builder AddInvitations(Invitation value) => Add(3, value);
      public Builder AddRangeInvitations(IEnumerable<Invitation> values) => AddRange(3, values);
      public Builder ClearInvitations() => Clear(3);
    }
  }
}
