/*
 * Notification that wraps a sequence of IMeeting objects, kept as the reference passed to the
 * constructor. Unlike MeetingsAddedMonitorEvent, it has no constructor that takes a single
 * meeting.
 */
using System.Collections.Generic;
using Dalsavik.IM.Model.Domain.Meetings;

namespace Dalsavik.IM.Model.Notifications
{
    public class MeetingsNotification : INotification
    {
        private readonly IEnumerable<IMeeting> m_meetings;

        public MeetingsNotification(IEnumerable<IMeeting> meetings)
        {
            m_meetings = meetings;
        }

        public IEnumerable<IMeeting> Meetings
        {
            get { return m_meetings; }
        }
    }
}
