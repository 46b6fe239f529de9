using System;
using Dalsavik.IM.Model.Results;

namespace Dalsavik.IM.Model.Domain
{
    /// <summary>
    /// A contact request received in the application from Profile.
    /// </summary>
    public interface IReceivedInAppContactEvent : IEvent
    {
        IShortProfile Profile { get; }

        void Accept(Action<ExecutionCallback<ContactResult>> callback);
        void Decline(Action<ExecutionCallback> callback);
    }
}
