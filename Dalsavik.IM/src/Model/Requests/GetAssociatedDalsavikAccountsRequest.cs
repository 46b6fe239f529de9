using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using System.Collections.Generic;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Asks which of the social network accounts AccountIds belong to users of the service.
    /// </summary>
    internal class GetAssociatedDalsavikAccountsRequest : RequestBase
    {
        public SocialNetworkType SocialNetworkType { get; set; }
        public List<string> AccountIds { get; set; }
    }
}
