using System;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services;

namespace Dalsavik.IM.Model.Domain
{
    /// <summary>
    /// Base of the invitations this user sent. Cancel withdraws the request made to the contact
    /// Key names; invitations to outside networks override it.
    /// </summary>
    internal abstract class RequestedInvitationBase : InvitationEventBase, IRequestedInvitationEvent
    {
        protected RequestedInvitationBase(IRequestExecutor requestExecutor) : base(requestExecutor)
        {
        }

        public virtual void Cancel(Action<ExecutionCallback> callback)
        {
            RequestExecutor.DispatchAsync(new CancelInvitationRequest { ContactId = Key }, callback);
        }
    }
}
