/*
 * Response carrying a sequence of account id strings, null until assigned.
 */
using Dalsavik.IM.Engine.Execution;
using System.Collections.Generic;

namespace Dalsavik.IM.Model.Results
{
    public class SocialNetworkInvitationsLoadedResult : Response, IResult
    {
        public IEnumerable<string> AccountIds { get; set; }
    }
}
