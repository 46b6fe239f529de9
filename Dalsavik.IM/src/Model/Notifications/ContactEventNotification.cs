/*
 * Notification that wraps a sequence of contact IEvent items. The sequence is stored as the given
 * reference and is never copied or enumerated here.
 */
using System.Collections.Generic;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Notifications
{
    public class ContactEventNotification : INotification
    {
        private readonly IEnumerable<IEvent> m_events;

        public ContactEventNotification(IEnumerable<IEvent> events)
        {
            m_events = events;
        }

        public IEnumerable<IEvent> Events
        {
            get { return m_events; }
        }
    }
}
