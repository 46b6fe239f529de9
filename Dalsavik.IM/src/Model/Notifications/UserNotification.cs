/*
 * Carries one IConferenceUser as an INotification payload, set in the constructor and read through
 * User.
 */
using Dalsavik.IM.Model.Domain.Conferences;

namespace Dalsavik.IM.Model.Notifications
{
    /// <summary>
    /// Immutable conference user payload.
    /// </summary>
    public class UserNotification : INotification
    {
        private readonly IConferenceUser m_user;

        public UserNotification(IConferenceUser user)
        {
            // A null user is stored and returned unchanged.
            m_user = user;
        }

        public IConferenceUser User
        {
            get { return m_user; }
        }
    }
}
