/*
 * Two notification payloads. One wraps an activity IHistory, which is set once in the constructor
 * and exposed read-only. The other carries a settable ActiveConferenceActivityStatus.
 */
using Dalsavik.IM.Model.Domain.Activities;

namespace Dalsavik.IM.Model.Notifications
{
    public class ActivityNotification : INotification
    {
        private readonly IHistory m_History;

        public ActivityNotification(IHistory history)
        {
            m_History = history;
        }

        public IHistory History
        {
            get { return m_History; }
        }
    }

    public class ActivityStatusNotification : INotification
    {
        public ActiveConferenceActivityStatus NewStatus { get; set; }
    }
}
