/*
 * Carries the IUserProfile as an INotification payload, set once in the constructor and only read
 * afterwards.
 */
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Notifications
{
    /// <summary>
    /// Immutable own profile payload.
    /// </summary>
    public class UserProfileNotification : INotification
    {
        private readonly IUserProfile m_profile;

        public UserProfileNotification(IUserProfile profile)
        {
            // There is no null check, so Profile hands back the reference passed in.
            m_profile = profile;
        }

        public IUserProfile Profile
        {
            get { return m_profile; }
        }
    }
}
