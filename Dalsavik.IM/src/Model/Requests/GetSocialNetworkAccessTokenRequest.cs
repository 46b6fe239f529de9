using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Reads the stored access token of a social network.
    /// </summary>
    internal class GetSocialNetworkAccessTokenRequest : RequestBase
    {
        public SocialNetworkType SocialNetwork { get; set; }
    }
}
