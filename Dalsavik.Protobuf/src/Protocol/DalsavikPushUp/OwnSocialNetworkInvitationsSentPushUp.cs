// com/dalsavik/push_up.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class OwnSocialNetworkInvitationsSentPushUp : GeneratedMessage<OwnSocialNetworkInvitationsSentPushUp, OwnSocialNetworkInvitationsSentPushUp.Builder> {
    /// <summary>
    /// SocialNetworkCode is a single string at key 1, InvitationsList repeats
    /// SocialNetworkInvitation at key 2, and GroupId is a single value at key 3.
    /// </summary>
    [F(1)] public string SocialNetworkCode => Get<string>(1);
    public bool HasSocialNetworkCode => Has(1);
    /// <summary>
    /// The list has no Has check, so callers inspect its contents.
    /// </summary>
    [F(2)] public IList<SocialNetworkInvitation> InvitationsList => GetList<SocialNetworkInvitation>(2);
    [F(3)] public GroupId GroupId => Get<GroupId>(3);
    public bool HasGroupId => Has(3);
    internal sealed class Builder : GeneratedBuilder<OwnSocialNetworkInvitationsSentPushUp, Builder> {
      public Builder SetSocialNetworkCode(string value) => Set(1, value);
      /// <summary>
      /// Invitations are appended, ClearInvitations removes them all, and SetGroupId writes key 3
      /// independently of the list.
      /// </summary>
      public Builder AddInvitations(SocialNetworkInvitation value) => Add(2, value);
      public Builder AddRangeInvitations(IEnumerable<SocialNetworkInvitation> values) => AddRange(2, values);
      public Builder ClearInvitations() => Clear(2);
      public Builder SetGroupId(GroupId value) => Set(3, value);
    }
  }
}
