/*
 * Notification that wraps a sequence of IMeetingEvent items and exposes it as Events. The sequence
 * reference is kept as given and is neither copied nor checked for null.
 */
using System.Collections.Generic;
using Dalsavik.IM.Model.Domain.Meetings;

namespace Dalsavik.IM.Model.Notifications
{
    public class MeetingEventsNotification : INotification
    {
        private readonly IEnumerable<IMeetingEvent> m_meetingEvents;

        public MeetingEventsNotification(IEnumerable<IMeetingEvent> meetingEvents)
        {
            m_meetingEvents = meetingEvents;
        }

        public IEnumerable<IMeetingEvent> Events
        {
            get { return m_meetingEvents; }
        }
    }
}
