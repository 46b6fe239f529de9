/*
 * Declares loading and marking the events feed as read, plus three events for added, updated and
 * deleted entries.
 */
using System;
using System.Collections.Generic;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Domain.Events;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Results;

namespace Dalsavik.IM.API
{
    /// <summary>
    /// Events feed: loading, marking read and the changes pushed.
    /// </summary>
    public interface IEventService
    {
        /// <summary>
        /// Takes an IEvent named LastEvent and no count or page size.
        /// </summary>
        void LoadEvents(IEvent LastEvent, Action<ExecutionCallback<EventsLoadedResult>> callback);

        void ReadEvents(IEnumerable<Guid> EventsId, Action<ExecutionCallback> callback);

        event EventHandler<NotificationEventArgs<EventNotification>> OnEventsAdded;
        event EventHandler<NotificationEventArgs<EventNotification>> OnEventsUpdated;
        /// <summary>
        /// Deletions carry only ids in an IdsNotification. Additions and updates carry a full
        /// EventNotification.
        /// </summary>
        event EventHandler<NotificationEventArgs<IdsNotification>> OnEventsDeleted;
    }
}
