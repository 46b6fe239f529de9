using System;
using Dalsavik.IM.Model.Results;

namespace Dalsavik.IM.Model.Domain
{
    /// <summary>
    /// A contact request received from From.
    /// </summary>
    public interface ISubscription
    {
        IBaseProfile From { get; }

        void Accept(Action<ExecutionCallback<ContactResult>> callback);
        void Decline(Action<ExecutionCallback> callback);
    }
}
