using System;

namespace Dalsavik.IM.Model.Domain
{
    /// <summary>
    /// An invitation this user sent, which can be withdrawn.
    /// </summary>
    public interface IRequestedInvitationEvent : IEvent
    {
        void Cancel(Action<ExecutionCallback> callback);
    }
}
