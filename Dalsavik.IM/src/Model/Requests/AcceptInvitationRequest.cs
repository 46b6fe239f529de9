using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Accepts a conference invitation; the handler leaves the active conference first, then joins.
    /// </summary>
    internal class AcceptInvitationRequest : RequestBase
    {
        public Invitation Invitation { get; set; }
    }
}
