/*
 * Whisper notification that reports whether a whisper was declined or canceled, with a TimeOut of
 * 10000.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Threading;
using Dalsavik.Presentation.Data.ConferenceUsers;

namespace Dalsavik.Presentation.Data.Notifs
{
    public class WhisperAlert : BaseWhisperAlert
    {
        public enum WhisperAlertInfo : int
        {
            Declined,
            Canceled
        }

        public WhisperAlert(WhisperAlertInfo info)
        {
            Info = info;
        }

        protected override double TimeOut
        {
            get
            {
                // Compare 25000 for a received invitation and -1 for a sent one.
                return 10000;
            }
        }

        /// <summary>
        /// The <see cref="Info" /> property's name.
        /// </summary>
        public const string InfoPropertyName = "Info";

        private WhisperAlertInfo m_Info;

        public WhisperAlertInfo Info
        {
            get
            {
                return m_Info;
            }

            internal set
            {
                // Reassigning the same value raises no change notification.
                if (m_Info == value)
                {
                    return;
                }

                m_Info = value;
                RaisePropertyChanged(InfoPropertyName);
            }
        }
    }
}
