/*
 * Declares the loading and clearing of contact events, plus an event for added ones.
 */
using System;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Results;

namespace Dalsavik.IM.API
{
    /// <summary>
    /// Contact events (invitations history) and the events added.
    /// </summary>
    public interface IContactEventService
    {
        event EventHandler<NotificationEventArgs<ContactEventNotification>> OnContactEventsAdded;

        void LoadContactsEvents(Action<ExecutionCallback<ContactEventsLoadedResult>> callback);

        void ClearReadEvents(Action<ExecutionCallback<DateResult>> callback);

        /// <summary>
        /// ClearEvents is the only member without a callback. It returns nothing, while
        /// ClearReadEvents reports a DateResult.
        /// </summary>
        void ClearEvents();
    }
}
