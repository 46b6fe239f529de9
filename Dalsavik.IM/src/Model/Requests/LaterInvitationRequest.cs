using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that answers a conference invitation with later.
    /// </summary>
    internal class LaterInvitationRequest : OneWayRequest
    {
        public Invitation Invitation { get; set; }
    }
}
