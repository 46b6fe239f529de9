using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Reads the account linked on a social network.
    /// </summary>
    internal class GetLinkedSocialNetworkAccountRequest : RequestBase
    {
        public SocialNetworkType SocialNetwork { get; set; }
    }
}
