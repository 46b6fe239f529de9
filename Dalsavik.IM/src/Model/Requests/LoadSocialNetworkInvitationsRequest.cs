using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Loads the invitations that can be sent on a social network.
    /// </summary>
    internal class LoadSocialNetworkInvitationsRequest : RequestBase
    {
        public SocialNetworkType SocialNetworkType { get; set; }
    }
}
