/*
 * Wraps a domain conference info object for the UI, copying its identity, text and dial-in fields
 * in the constructor and resolving the owner through the shared ContactManager. The PSTN
 * properties load lazily: the first read of PstnNumber, DisplayPstnNumber, PstnRegion, QuickDial
 * or PstnPhoneFinder attaches the shared PstnNumberSearch view model, starts loading its tree on a
 * task, subscribes to its changes and computes the values. update derives the number, display
 * number, region and quick-dial string from the finder's selection, falling back to saved settings
 * or the conference defaults. SaveInfos writes the current number and region into ModelSettings,
 * and Dispose unsubscribes from the finder.
 */
#region USINGS
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Threading;
using Dalsavik.IM.Model;
using Dalsavik.Presentation.Enums;
using Dalsavik.Presentation.ViewModel;
using Dalsavik.Presentation.Tools;
using Dalsavik.Presentation.Properties;
#endregion
namespace Dalsavik.Presentation.Data
{
    public class UIConferenceInfo : ObservableObject, IDisposable
    {
        private IM.Model.Domain.IConferenceInfos m_infos = null;

        /// <summary>
        /// With null infos the constructor returns early, leaving Id empty, the text fields and
        /// Owner null, and MeetingId Guid.Empty.
        /// </summary>
        internal UIConferenceInfo(IM.Model.Domain.IConferenceInfos infos)
        {
            if (infos == null)
            {
                return;
            }

            m_infos = infos;
            
            Id = infos.Id;
            // Converts the API conference type into the UI enum.
            Type = Tools.DalsavikApiExtensions.ToInternal(infos.Type);
            Title = infos.Title;
            Description = infos.Description;
            Location = infos.Location;

            PstnPinCode = infos.PstnPinCode;
            PstnDefaultNumber = infos.PstnDefaultNumber;
            DisplayPstnDefaultNumber = infos.DisplayPstnDefaultNumber;

            // Returns the known contact for the owner or creates one in the shared ContactManager.
            Owner = ViewModelLocator.Instance.ContactManager.GetOrCreateContact(infos.Owner);         
        }

        /// <summary>
        /// Read through to the wrapped object on each access rather than copied in the constructor.
        /// </summary>
        public Guid MeetingId
        {
            get
            {
                if (m_infos == null)
                {
                    return Guid.Empty;
                }

                return m_infos.MeetingId;
            }
        }

        public Guid Id { get; private set; }

        public UIConferenceType Type { get; private set; }

        public string Title { get; private set; }

        public string Description { get; private set; }

        public string Location { get; private set; }

        public UIBaseContact Owner { get; private set; }

        #region INFOS PSTN
        #region ACCESSIBLE
        public string PstnPinCode { get; private set; }
        

        public string PstnDefaultNumber { get; private set; }
        public string DisplayPstnDefaultNumber { get; private set; }
        #endregion
        #region BINDING
        /// <summary>
        /// Names raised by the bound setters; each value matches its property's name.
        /// </summary>
        public const string PstnNumberPropertyName = "PstnNumber";
        public const string DisplayPstnNumberPropertyName = "DisplayPstnNumber";
        public const string PstnRegionPropertyName = "PstnRegion";
        public const string LastPstnPhoneNumberPropertyName = "LastPstnPhoneNumber";
        public const string lastRegionPropertyName = "LastRegion";
        public const string QuickDialPropertyName = "QuickDial";

        /// <summary>
        /// The null check on the finder makes this run once per instance. The finder is assigned
        /// before update runs, so getters reached from update, such as PstnNumber, see it set and
        /// do not re-enter. Saved node ids restore an earlier selection; otherwise the tree loads
        /// from its default start.
        /// </summary>
        private void CheckAndLoad()
        {
            if (m_PstnPhoneFinder == null)
            {
                m_PstnPhoneFinder = ViewModelLocator.Instance.PstnNumberSearch;
                Task.Factory.StartNew(() =>
                {
                    if (m_infos != null && m_infos.SelectedPstnIdNodes.Count() > 0)
                        m_PstnPhoneFinder.Load(m_infos.SelectedPstnIdNodes);
                    else
                        m_PstnPhoneFinder.Load();
                });
                m_PstnPhoneFinder.PropertyChanged += m_PstnPhoneFinder_PropertyChanged;
                // Computes the initial values before the task has loaded the tree, so they may
                // come from the fallbacks at first.
                update();
            }
        }
        private string m_PstnNumber;
        public string PstnNumber
        {
            get
            {
                // Reading the value triggers the first-time load, so a binding on it starts the
                // PSTN lookup.
                CheckAndLoad();
                return this.m_PstnNumber;
            }
            set
            {
                if (m_PstnNumber == value)
                {
                    return;
                }

                m_PstnNumber = value;
                RaisePropertyChanged(PstnNumberPropertyName);
            }
        }

        private string m_DisplayPstnNumber;
        public string DisplayPstnNumber
        {
            get
            {
                CheckAndLoad();
                return this.m_DisplayPstnNumber;
            }
            set
            {
                if (m_DisplayPstnNumber == value)
                {
                    return;
                }

                m_DisplayPstnNumber = value;
                RaisePropertyChanged(DisplayPstnNumberPropertyName);
            }
        }

        private string m_PstnRegion;
        public string PstnRegion
        {
            get
            {
                CheckAndLoad();
                return this.m_PstnRegion;
            }
            set
            {
                if (m_PstnRegion == value)
                {
                    return;
                }

                m_PstnRegion = value;
                RaisePropertyChanged(PstnRegionPropertyName);
            }
        }

        /// <summary>
        /// The number comes from the finder's SelectedPhone, else LastPstnPhoneNumber from
        /// settings, else PstnDefaultNumber. The display number and region fall back to the
        /// conference's display default and "International Number" without consulting saved
        /// settings.
        /// </summary>
        private void update()
        {
            if (m_PstnPhoneFinder == null || string.IsNullOrWhiteSpace(m_PstnPhoneFinder.SelectedPhone))
            {
                if (string.IsNullOrWhiteSpace(LastPstnPhoneNumber))
                    PstnNumber = PstnDefaultNumber;
                else
                    PstnNumber = LastPstnPhoneNumber;
            }
            else
                PstnNumber = m_PstnPhoneFinder.SelectedPhone;

            if (m_PstnPhoneFinder == null || string.IsNullOrWhiteSpace(m_PstnPhoneFinder.DisplaySelectedPhone))
                DisplayPstnNumber = DisplayPstnDefaultNumber;
            else
                DisplayPstnNumber = m_PstnPhoneFinder.DisplaySelectedPhone;

            if (m_PstnPhoneFinder == null || string.IsNullOrWhiteSpace(m_PstnPhoneFinder.Location))
                PstnRegion = "International Number";
            else
                PstnRegion = m_PstnPhoneFinder.Location;
            // The number and PIN are joined by a comma, e.g. number 555 and PIN 1234 give
            // "TEL:555,1234".
            QuickDial = string.Format("TEL:{0},{1}", PstnNumber, PstnPinCode);
        }

        /// <summary>
        /// Backed by ModelSettings.Default, so every instance shares the same saved number.
        /// </summary>
        public string LastPstnPhoneNumber
        {
            get
            {
                return ModelSettings.Default.LastPstnNumber;
            }
            set
            {
                if (ModelSettings.Default.LastPstnNumber == value)
                {
                    return;
                }

                ModelSettings.Default.LastPstnNumber = value;
                RaisePropertyChanged(LastPstnPhoneNumberPropertyName);
            }
        }
        
        /// <summary>
        /// Backed by ModelSettings.Default, so every instance shares the same saved region.
        /// </summary>
        public string LastRegion
        {
            get
            {
                return ModelSettings.Default.LastPstnRegion;
            }
            set
            {
                if (ModelSettings.Default.LastPstnRegion == value)
                {
                    return;
                }

                ModelSettings.Default.LastPstnRegion = value;
                RaisePropertyChanged(lastRegionPropertyName);
            }
        }

        private PstnNumberSearchViewModel m_PstnPhoneFinder;
        public PstnNumberSearchViewModel PstnPhoneFinder
        {
            get
            {
                CheckAndLoad();
                return m_PstnPhoneFinder;
            }
        }

        /// <summary>
        /// Any property change on the finder recomputes all derived values, whichever property
        /// changed.
        /// </summary>
        void m_PstnPhoneFinder_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            update();
        }


        private string m_QuickDial;
        public string QuickDial
        {
            get
            {
                CheckAndLoad();
                return this.m_QuickDial;
            }
            set
            {
                if (m_QuickDial == value)
                {
                    return;
                }

                m_QuickDial = value;
                RaisePropertyChanged(QuickDialPropertyName);
            }
        }
       

        #endregion

        /// <summary>
        /// Only detaches the handler; does nothing if the finder was never attached.
        /// </summary>
        public void Dispose()
        {
            if (m_PstnPhoneFinder != null)
                m_PstnPhoneFinder.PropertyChanged -= m_PstnPhoneFinder_PropertyChanged;
        }

        /// <summary>
        /// Reading PstnNumber and PstnRegion here triggers the first-time load if it has not
        /// happened. Whitespace values are skipped so an empty number does not overwrite the saved
        /// one.
        /// </summary>
        public void SaveInfos()
        {
            if (!string.IsNullOrWhiteSpace(PstnNumber))
            {
                LastPstnPhoneNumber = PstnNumber;
            }

            if (!string.IsNullOrWhiteSpace(PstnRegion))
            {
                LastRegion = PstnRegion;
            }
        }
        #endregion
    }
}
