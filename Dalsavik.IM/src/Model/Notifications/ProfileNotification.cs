/*
 * Carries one IProfile as an INotification payload, set in the constructor and read through
 * Profile.
 */
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Notifications
{
    /// <summary>
    /// Immutable contact profile payload.
    /// </summary>
    public class ProfileNotification : INotification
    {
        private readonly IProfile m_profile;

        public ProfileNotification(IProfile profile)
        {
            // The reference is stored as given, so a null profile reads back as null.
            m_profile = profile;
        }

        public IProfile Profile
        {
            get { return m_profile; }
        }
    }
}
