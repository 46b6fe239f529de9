using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that stores the access token of a social network.
    /// </summary>
    internal class SetSocialNetworkAccessTokenRequest : OneWayRequest
    {
        public SocialNetworkType SocialNetwork { get; set; }
        public string AccessToken { get; set; }
    }
}
