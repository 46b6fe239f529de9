using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that links the account SocialNetworkId of a social network.
    /// </summary>
    internal class LinkSocialNetworkAccountRequest : OneWayRequest
    {
        public SocialNetworkType SocialNetworkType { get; set; }
        public string SocialNetworkId { get; set; }
    }
}
