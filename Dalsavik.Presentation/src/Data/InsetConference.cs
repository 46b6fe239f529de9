/*
 * Conference element that carries a single observable flag for whether whispering is active,
 * raising a change notification when the flag changes.
 */
using GalaSoft.MvvmLight;
using Dalsavik.IM.Model.Domain;
using Dalsavik.Presentation.ViewModel;

namespace Dalsavik.Presentation.Data
{
    public class InsetConference : ObservableObject, IConferenceElement
    {
        public InsetConference()
        {
        }

        /// <summary>
        /// The <see cref="Whispering" /> property's name.
        /// </summary>
        public const string WhisperingPropertyName = "Whispering";

        private bool m_Whispering;
        public bool Whispering
        {
            get
            {
                return m_Whispering;
            }

            set
            {
                // Setting the same value again is ignored, so bound views see no spurious change.
                if (m_Whispering == value)
                {
                    return;
                }

                m_Whispering = value;
                RaisePropertyChanged(WhisperingPropertyName);
            }
        }
    }
}
