#region

using System;
using System.Configuration;
using GalaSoft.MvvmLight.Ioc;
using Pelmevel.DotNETKit.Configuration;
using CommonServiceLocator;
using Dalsavik.Presentation.Data;
using Dalsavik.Presentation.ViewModel;

#endregion

namespace Dalsavik.Presentation
{
    /// <summary>
    ///     This class contains all VM used in this Presentation application.
    ///     Notice the m_Configuration as the Dalsavik API won't work if the right configuration is not specified
    /// </summary>
    public class ViewModelLocator : IDisposable
    {
        private const string EnvironmentFileName = @"environment.config";

        /// <summary>
        /// Volatile so HasInstace and Instance, which read without the lock, see the latest value
        /// written under syncRoot.
        /// </summary>
        private static volatile ViewModelLocator m_instance;

        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(ViewModelLocator));

        private static object syncRoot = new Object();

        /// <summary>
        /// Static, so every locator, including one created after Dispose, shares the same signed-in
        /// session until it is set again.
        /// </summary>
        private static DalsavikSession m_DalsavikSession = null;

        private static System.Configuration.Configuration m_Configuration;

        /// <summary>
        ///     Initializes a new instance of the ViewModelLocator class.
        /// </summary>
        public ViewModelLocator()
        {
        }

        /// <summary>
        ///     Access to the DalsavikConfiguration, should be initialized at login
        /// </summary>
        public static System.Configuration.Configuration DalsavikConfiguration
        {
            get
            {
                // The lock makes the file load at most once even when several threads read the
                // property before it is set. The static session and instance share this lock.
                lock (syncRoot) //avoid any troubles with multithreadded requests
                {
                    if (m_Configuration == null)
                    {
                        // The path is the application base directory plus a fixed file name, for
                        // example "C:\App\" + "environment.config". If loading returns null, the
                        // load is tried again on the next read.
                        m_Configuration = ConfigurationLoader.LoadConfigurationFileFromName(AppDomain.CurrentDomain.BaseDirectory + EnvironmentFileName);
                    }

                    return m_Configuration;
                }
            }
        }

        /// <summary>
        ///     Session, filled when the user is connected
        /// </summary>
        public static DalsavikSession DalsavikSession
        {
            get { return m_DalsavikSession; }
            // Only code in this assembly can replace the session; the setter takes no lock.
            internal set { m_DalsavikSession = value; }
        }

        /// <summary>
        ///     Session for not static access
        /// </summary>
        public DalsavikSession Session { get { return m_DalsavikSession;} }

        internal static void CreateInstance()
        {
            lock (syncRoot)
            {
                // synchronized
                if (m_instance == null)
                {
                    m_instance = new ViewModelLocator();
                }
            }
        }

        /// <summary>
        /// Stops the presence service and disposes the image loader, then clears the shared
        /// instance; the next Instance read creates a new locator. Both members resolve through
        /// ServiceLocator.Current, so the container must still be alive when this runs.
        /// </summary>
        public void Dispose()
        {
            lock (syncRoot)
            {
                // StatusService here is the instance property resolved from the container, not a
                // static field.
                StatusService.Stop();
                ImageLoader.Dispose();
                // Runs under the same lock as CreateInstance, so a concurrent Instance read sees
                // either the old locator or null and then builds a fresh one, never a half-cleared
                // state.
                m_instance = null;
            }
        }

        public static bool HasInstace
        {
            // Read without the lock, so the answer can be stale as soon as it is returned.
            get { return !(m_instance == null); }
        }

        public static ViewModelLocator Instance
        {
            get
            {
                // Every read takes the lock through CreateInstance, even when the instance already
                // exists.
                CreateInstance();
                return m_instance;
            }
        }

        /// <summary>
        ///     User's login ViewModel
        /// </summary>
        public LoginViewModel Login
        {
            // Each screen model comes from the current service locator, so whether the same object
            // is returned on every read depends on how that type was registered. The container
            // must be set up before any of these properties are read, for example by XAML
            // bindings.
            get { return ServiceLocator.Current.GetInstance<LoginViewModel>(); }
        }

        /// <summary>
        ///     Audio Devices ViewModel
        /// </summary>
        public AudioDevicesViewModel AudioDevices
        {
            get { return ServiceLocator.Current.GetInstance<AudioDevicesViewModel>(); }
        }

        /// <summary>
        ///     Conference ViewModel
        /// </summary>
        public ConferenceViewModel Conference
        {
            get { return ServiceLocator.Current.GetInstance<ConferenceViewModel>(); }
        }

        /// <summary>
        ///     Contact ViewModel
        /// </summary>
        public ContactsViewModel Contacts
        {
            get { return ServiceLocator.Current.GetInstance<ContactsViewModel>(); }
        }

        /// <summary>
        ///     Conferences ViewModel
        /// </summary>
        public ConferencesViewModel Conferences
        {
            get { return ServiceLocator.Current.GetInstance<ConferencesViewModel>(); }
        }

        /// <summary>
        ///     Contact Manager
        /// </summary>
        public ContactManager ContactManager
        {
            get { return ServiceLocator.Current.GetInstance<ContactManager>(); }
        }

        /// <summary>
        ///     Status Service ViewModel
        /// </summary>
        public StatusServiceViewModel StatusService
        {
            get { return ServiceLocator.Current.GetInstance<StatusServiceViewModel>(); }
        }

        /// <summary>
        ///     Contacts Events ViewModel
        /// </summary>
        public ContactsEventsViewModel ContactsEvents
        {
            get { return ServiceLocator.Current.GetInstance<ContactsEventsViewModel>(); }
        }

        /// <summary>
        ///     Events ViewModel
        /// </summary>
        public EventsViewModel Events
        {
            get { return ServiceLocator.Current.GetInstance<EventsViewModel>(); }
        }

        /// <summary>
        ///     Activities ViewModel
        /// </summary>
        public ActivitiesViewModel Activities
        {
            get { return ServiceLocator.Current.GetInstance<ActivitiesViewModel>(); }
        }

        /// <summary>
        ///     Profile ViewModel
        /// </summary>
        public ProfileViewModel Profile
        {
            get { return ServiceLocator.Current.GetInstance<ProfileViewModel>(); }
        }

        /// <summary>
        ///     Profile Editor ViewModel
        /// </summary>
        public ProfileEditorViewModel ProfileEditor
        {
            get { return ServiceLocator.Current.GetInstance<ProfileEditorViewModel>(); }
        }

        /// <summary>
        ///     Search Contact ViewModel
        /// </summary>
        public SearchContactViewModel SearchContact
        {
            get { return ServiceLocator.Current.GetInstance<SearchContactViewModel>(); }
        }

        /// <summary>
        ///     Groups ViewModel
        /// </summary>
        public GroupsViewModel Groups
        {
            get { return ServiceLocator.Current.GetInstance<GroupsViewModel>(); }
        }

        /// <summary>
        ///     Registration ViewModel
        /// </summary>
        public RegistrationViewModel Registration
        {
            get { return ServiceLocator.Current.GetInstance<RegistrationViewModel>(); }
        }

        /// <summary>
        ///     Manage Password ViewModel
        /// </summary>
        public ManagePasswordViewModel ManagePassword
        {
            get { return ServiceLocator.Current.GetInstance<ManagePasswordViewModel>(); }
        }

        /// <summary>
        ///     Network ViewModel
        /// </summary>
        public NetworkViewModel Network
        {
            get { return ServiceLocator.Current.GetInstance<NetworkViewModel>(); }
        }

        /// <summary>
        ///     Invite By Mail ViewModel
        /// </summary>
        public InviteByMailViewModel InviteByMail
        {
            get { return ServiceLocator.Current.GetInstance<InviteByMailViewModel>(); }
        }

        /// <summary>
        ///     Referral Program ViewModel
        /// </summary>
        public ReferralProgramViewModel ReferralProgram
        {
            get { return ServiceLocator.Current.GetInstance<ReferralProgramViewModel>(); }
        }

        /// <summary>
        ///     Badges ViewModel
        /// </summary>
        public BadgeViewModel Badges
        {
            get { return ServiceLocator.Current.GetInstance<BadgeViewModel>(); }
        }

        /// <summary>
        ///     External Networks ViewModel
        /// </summary>
        public ExternalNetworksViewModel ExternalNetworks
        {
            get { return ServiceLocator.Current.GetInstance<ExternalNetworksViewModel>(); }
        }


        /// <summary>
        ///     Pstn number search ViewModel
        /// </summary>
        public PstnNumberSearchViewModel PstnNumberSearch
        {
            get { return ServiceLocator.Current.GetInstance<PstnNumberSearchViewModel>(); }
        }

        /// <summary>
        ///     Scheduled conference ViewModel
        /// </summary>
        public ScheduledConferenceViewModel ScheduledConference
        {
            get { return ServiceLocator.Current.GetInstance<ScheduledConferenceViewModel>(); }
        }

        /// <summary>
        ///     Meetings ViewModel
        /// </summary>
        public MeetingsViewModel Meetings
        {
            get { return ServiceLocator.Current.GetInstance<MeetingsViewModel>(); }
        }


        /// <summary>
        /// Internal so only this assembly reaches the loader, mainly for Dispose.
        /// </summary>
        internal ImageLoader ImageLoader
        {
            get { return ServiceLocator.Current.GetInstance<ImageLoader>(); }
        }
    }
}
