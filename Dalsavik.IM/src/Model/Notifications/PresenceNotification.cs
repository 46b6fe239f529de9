/*
 * Immutable notification that carries one PresenceType value, fixed in the constructor and read
 * back through Presence.
 */
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Notifications
{
    public class PresenceNotification : INotification
    {
        private readonly PresenceType m_presence;

        public PresenceNotification(PresenceType presence)
        {
            m_presence = presence;
        }

        public PresenceType Presence
        {
            get { return m_presence; }
        }
    }
}
