/*
 * Sends event load and read requests through the shared executor and re-raises broker events about
 * added, updated and deleted events as public notifications. Added and updated notifications carry
 * the event objects, while deletions carry only their ids. Each handler is bound by name to a
 * broker event and raises its notification with this service as the sender.
 */
using System;
using Dalsavik.IM.Engine.EventBroker;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Events;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services;
using Dalsavik.IM.Model.Domain.Events;
using System.Collections.Generic;

namespace Dalsavik.IM.API
{
    /// <summary>
    /// Facade use to manage mixed events (badges, conference...)
    /// </summary>
    internal class EventService : IEventService
    {
        private readonly IRequestExecutor m_executor;
        private readonly IEventsRepository m_EventsRepository;

        public EventService(IRequestExecutor executor, IEventsRepository eventsRepository)
        {
            m_executor = executor;
            m_EventsRepository = eventsRepository;
        }

        
        /// <summary>
        /// Request for load events since the last Event
        /// </summary>
        public void LoadEvents(IEvent LastEvent, Action<ExecutionCallback<EventsLoadedResult>> callback)
        {
            // LastEvent is placed in the request as given; how a null value is handled is left to
            // the executor.
            m_executor.DispatchAsync(new LoadEventsRequest() { LastEvent = LastEvent}, callback);
        }
        
        public void ReadEvents(IEnumerable<Guid> EventsId, Action<ExecutionCallback> callback)
        {
            // The ids are stored in the request's EnventsId property as the same sequence, without
            // being copied.
            m_executor.DispatchAsync(new ReadEventRequest() { EnventsId = EventsId }, callback);
        }

        public event EventHandler<NotificationEventArgs<EventNotification>> OnEventsAdded;
        public event EventHandler<NotificationEventArgs<EventNotification>> OnEventsUpdated;
        public event EventHandler<NotificationEventArgs<IdsNotification>> OnEventsDeleted;

        /// <summary>
        /// The string names the broker event; the handler re-raises it with this service, not the
        /// broker's sender, as the source.
        /// </summary>
        [SubscribesTo("EventAdded")]
        public void EventsAdded(object sender, EventEventArgs e)
        {
            // Checks for subscribers first, so an event with none attached is discarded.
            if (OnEventsAdded != null)
            {
                OnEventsAdded(this, new NotificationEventArgs<EventNotification>(new EventNotification(e.Events)));
            }
        }

        [SubscribesTo("EventUpdated")]
        public void EventsUpdated(object sender, EventEventArgs e)
        {
            // Same pattern as EventsAdded, but for changes to events that already exist.
            if (OnEventsUpdated != null)
            {
                OnEventsUpdated(this, new NotificationEventArgs<EventNotification>(new EventNotification(e.Events)));
            }
        }

        [SubscribesTo("EventDeleted")]
        public void EventsDeleted(object sender, IdsEventArgs e)
        {
            if (OnEventsDeleted != null)
            {
                // Deletions expose only the ids, wrapped in an IdsNotification.
                OnEventsDeleted(this, new NotificationEventArgs<IdsNotification>(new IdsNotification(e.Ids)));
            }
        }
    }
}
