/*
 * Carries one IBaseProfile as an INotification payload, set once in the constructor and only read
 * afterwards.
 */
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Notifications
{
    /// <summary>
    /// Immutable profile payload.
    /// </summary>
    public class ShortProfileNotification : INotification
    {
        private readonly IBaseProfile m_profile;

        public ShortProfileNotification(IBaseProfile profile)
        {
            // There is no null check here, so Profile returns whatever was passed in.
            m_profile = profile;
        }

        public IBaseProfile Profile
        {
            get { return m_profile; }
        }
    }
}
