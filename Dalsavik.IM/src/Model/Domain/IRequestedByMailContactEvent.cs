using System;

namespace Dalsavik.IM.Model.Domain
{
    /// <summary>
    /// An invitation this user sent by mail; ReSend is allowed only while CanReSend is true.
    /// </summary>
    public interface IRequestedByMailContactEvent : IRequestedInvitationEvent
    {
        Guid ContactId { get; }
        string Mail { get; }
        bool CanReSend { get; }

        void ReSend(Action<ExecutionCallback> callback);
    }
}
