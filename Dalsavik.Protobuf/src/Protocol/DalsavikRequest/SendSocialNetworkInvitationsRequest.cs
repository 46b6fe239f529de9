// com/dalsavik/request.proto, inferred: field numbers chosen here
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class SendSocialNetworkInvitationsRequest : GeneratedMessage<SendSocialNetworkInvitationsRequest, SendSocialNetworkInvitationsRequest.Builder> {
    /// <summary>
    /// The numbers run code 1, timestamp 2, list 3, so the list comes last here.
    /// SendMailInvitationsRequest instead puts its list first, at 1.
    /// </summary>
    [F(1)] public string SocialNetworkCode => Get<string>(1);
    public bool HasSocialNetworkCode => Has(1);
    /// <summary>
    /// Timestamp is a long, so HasTimestamp is the only way to tell an unset value from 0.
    /// </summary>
    [F(2)] public long Timestamp => Get<long>(2);
    public bool HasTimestamp => Has(2);
    [F(3)] public IList<SocialNetworkInvitation> InvitationsList => GetList<SocialNetworkInvitation>(3);
    internal sealed class Builder : GeneratedBuilder<SendSocialNetworkInvitationsRequest, Builder> {
      public Builder SetSocialNetworkCode(string value) => Set(1, value);
      public Builder SetTimestamp(long value) => Set(2, value);
      /// <summary>
      /// Items are SocialNetworkInvitation messages. Call ClearInvitations before
      /// AddRangeInvitations to replace the list rather than extend it.
      /// </summary>
      public Builder AddInvitations(SocialNetworkInvitation value) => Add(3, value);
      public Builder AddRangeInvitations(IEnumerable<SocialNetworkInvitation> values) => AddRange(3, values);
      public Builder ClearInvitations() => Clear(3);
    }
  }
}
