/*
 * Notification that wraps a sequence of IEvent items from the Domain.Events namespace. These are a
 * different type from the Domain IEvent used by ContactEventNotification.
 */
using System.Collections.Generic;
using Dalsavik.IM.Model.Domain.Events;

namespace Dalsavik.IM.Model.Notifications
{
    public class EventNotification : INotification
    {
        private readonly IEnumerable<IEvent> m_events;

        public EventNotification(IEnumerable<IEvent> events)
        {
            m_events = events;
        }

        public IEnumerable<IEvent> Events
        {
            get { return m_events; }
        }
    }
}
