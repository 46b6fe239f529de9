/*
 * Sends contact-event requests through the shared request executor and passes broker notifications
 * of added contact events on to subscribers. Loading and clearing go out as parameterless
 * requests, and their results come back only through the supplied callbacks. Incoming events
 * arrive through the tagged handler and are re-raised as notifications with this service as
 * sender.
 */
using System;
using Dalsavik.IM.Services;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Events;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Engine.EventBroker;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Repositories;
using Dalsavik.Media.Settings;

namespace Dalsavik.IM.API
{
    internal class ContactEventService : IContactEventService
    {
        private readonly IRequestExecutor m_executor;
        private readonly IContactEventsRepository m_ContactContactEventsRepository;

        public ContactEventService(IRequestExecutor executor, IContactEventsRepository contactContactEventsRepository)
        {
            m_executor = executor;
            m_ContactContactEventsRepository = contactContactEventsRepository;
        }
        
        public event EventHandler<NotificationEventArgs<ContactEventNotification>> OnContactEventsAdded;

        /// <summary>
        /// Returns at once, and the loaded events reach the caller only through callback; the same
        /// holds for ClearReadEvents, whose result carries a date.
        /// </summary>
        public void LoadContactsEvents(Action<ExecutionCallback<ContactEventsLoadedResult>> callback)
        {
            m_executor.DispatchAsync(new LoadContactEventsRequest(), callback);
        }

        public void ClearReadEvents(Action<ExecutionCallback<DateResult>> callback)
        {
            m_executor.DispatchAsync(new ClearEventsRequest(), callback);
        }

        /// <summary>
        /// Tagged with the "ContactEventAdded" topic name; the handler is public so it can be
        /// attached from outside this class.
        /// </summary>
        [SubscribesTo("ContactEventAdded")]
        public void ContactEventAdded(object sender, ContactEventEventArgs e)
        {
            // The event is raised only when at least one handler is attached. The events from the
            // args are wrapped, as a whole, in a single notification, so subscribers get one event
            // per broker event.
            if (OnContactEventsAdded != null)
                OnContactEventsAdded(this, new NotificationEventArgs<ContactEventNotification>(
                    new ContactEventNotification(e.Events)));
        }

        public void ClearEvents()
        {
        }
    }
}
