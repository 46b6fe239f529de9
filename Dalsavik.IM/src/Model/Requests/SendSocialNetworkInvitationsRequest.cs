using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using System.Collections.Generic;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that sends invitations on a social network.
    /// </summary>
    internal class SendSocialNetworkInvitationsRequest : OneWayRequest
    {
        public SocialNetworkType SocialNetworkType { get; set; }
        public List<SocialNetworkInvitation> Invitations { get; set; }
    }
}
