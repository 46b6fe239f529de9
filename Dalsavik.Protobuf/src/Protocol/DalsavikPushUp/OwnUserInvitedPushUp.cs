// com/dalsavik/push_up.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class OwnUserInvitedPushUp : GeneratedMessage<OwnUserInvitedPushUp, OwnUserInvitedPushUp.Builder> {
    /// <summary>
    /// One conference id sits at key 1 with a Has check, and a list of Invitation sits at key 2
    /// without one.
    /// </summary>
    [F(1)] public ByteString ConferenceId => Get<ByteString>(1);
    public bool HasConferenceId => Has(1);
    [F(2)] public IList<Invitation> InvitationsList => GetList<Invitation>(2);
    internal sealed class Builder : GeneratedBuilder<OwnUserInvitedPushUp, Builder> {
      public Builder SetConferenceId(ByteString value) => Set(1, value);
      /// <summary>
      /// This appends to key 2. AddRangeInvitations appends a sequence and ClearInvitations removes
      /// every entry.
      /// </summary>
      public Builder AddInvitations(Invitation value) => Add(2, value);
      public Builder AddRangeInvitations(IEnumerable<Invitation> values) => AddRange(2, values);
      public Builder ClearInvitations() => Clear(2);
    }
  }
}
