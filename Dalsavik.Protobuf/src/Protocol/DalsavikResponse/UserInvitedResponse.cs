// com/dalsavik/response.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class UserInvitedResponse : GeneratedMessage<UserInvitedResponse, UserInvitedResponse.Builder> {
    /// <summary>
    /// Invitations are repeated field 1, read as a list without a Has property.
    /// </summary>
    [F(1)] public IList<Invitation> InvitationsList => GetList<Invitation>(1);
    internal sealed class Builder : GeneratedBuilder<UserInvitedResponse, Builder> {
      /// <summary>
      /// AddInvitations appends one, AddRangeInvitations several and ClearInvitations empties the
      /// list, all on field 1.
      /// </summary>
      public Builder AddInvitations(Invitation value) => Add(1, value);
      public Builder AddRangeInvitations(IEnumerable<Invitation> values) => AddRange(1, values);
      public Builder ClearInvitations() => Clear(1);
    }
  }
}
