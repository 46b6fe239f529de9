/*
 * Notification that wraps an IScheduledConferenceHistory set once in the constructor. It is
 * exposed read-only through the ShceduledConference property.
 */
using Dalsavik.IM.Model.Domain.Activities;

namespace Dalsavik.IM.Model.Notifications
{
    public class ScheduleNotification : INotification
    {
        private readonly IScheduledConferenceHistory m_History;

        public ScheduleNotification(IScheduledConferenceHistory history)
        {
            m_History = history;
        }

        public IScheduledConferenceHistory ShceduledConference
        {
            get { return m_History; }
        }
    }
}
