using System;

namespace Dalsavik.IM.Model.Domain
{
    /// <summary>
    /// An invitation to a side conversation; OnCancelled is raised when the inviter withdraws it.
    /// </summary>
    public interface IWhisperInvitation
    {
        event EventHandler OnCancelled;

        void Accept(Action<ExecutionCallback> callback);
        void Decline(Action<ExecutionCallback> callback);
    }
}
