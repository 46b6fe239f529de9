/*
 * Base for whisper notifications that carries the conference user involved and clears that user
 * when disposed.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Threading;
using Dalsavik.Presentation.Data.ConferenceUsers;

namespace Dalsavik.Presentation.Data.Notifs
{
    public class BaseWhisperAlert : BaseNotif
    {

        /// <summary>
        /// The <see cref="User" /> property's name.
        /// </summary>
        public const string UserPropertyName = "User";

        private UIConferenceWhipperUser m_user;

        public UIConferenceWhipperUser User
        {
            get
            {
                return m_user;
            }

            internal set
            {
                // Reassigning the same user raises no change notification.
                if (m_user == value)
                {
                    return;
                }

                m_user = value;
                RaisePropertyChanged(UserPropertyName);
            }
        }

        public override void Dispose()
        {
            base.Dispose();
            // Runs after the base disposal; clearing a non-null user raises one final User change.
            User = null;
        }
    }
}
