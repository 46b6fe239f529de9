using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that declines a conference invitation.
    /// </summary>
    internal class DeclineInvitationRequest : OneWayRequest
    {
        public Invitation Invitation { get; set; }
    }
}
