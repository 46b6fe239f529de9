using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;
using log4net;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.IM.Model.Domain.Activities;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Results;
using Dalsavik.Presentation.Enums;
using Dalsavik.Presentation.Messages;
using Dalsavik.Tools.Threading;
using Dalsavik.Presentation.Tools;
using Dalsavik.IM.Model.Exceptions;

namespace Dalsavik.Presentation.Data.Activities
{
    /// <summary>
    /// Represent an Active Conference activity on UI Data side.
    /// Used to show the UIActiveConference view on the current conference page
    /// </summary>
    public class UIActiveConferenceActivity :ObservableObject, IUIConferenceHistoryActivity
    {
        private static ILog _log = LogManager.GetLogger(typeof(UIActiveConferenceActivity));

        private IActiveConferenceActivity m_conferenceActivity = null;

        private Presentation.ViewModel.ActivitiesViewModel m_ActivitiesManager = null;

        /// <summary>
        /// Conference activity unique identifier
        /// </summary>
        public string InternalKey { get { return m_conferenceActivity.ActivityKey; } }

        // cancellation tokent
        CancellationTokenSource m_token;

        // Currently reloading task
        Task m_loadingTask;
        // Get ma userID
        Guid m_myID;

        // Global contact manager
        ContactManager m_ContactManager;
        #region ConferenceInfos

        /// <summary>
        /// The name of the <see cref="ConferenceInfos" /> property.
        /// </summary>
        public const string ConferenceInfosPropertyName = "ConferenceInfos";

        // Property infos fot the conference 
        UIConferencesInfo m_ConferenceInfos;

        /// <summary>
        /// Represents the <see cref="UIConferencesInfo"/> of this conference
        /// </summary>
        public UIConferencesInfo ConferenceInfos
        {
            get { return m_ConferenceInfos; }
            internal set
            {
                if (m_ConferenceInfos == value) { return; }

                m_ConferenceInfos = value;
                if (m_ConferenceInfos != null)
                {
                    Name = m_ConferenceInfos.Name;
                }
                RaisePropertyChanged(ConferenceInfosPropertyName);
            }
        }

        #endregion

        /// <summary>
        /// Internal use only : Create a new ActiveConference UI Model
        /// </summary>
        /// <param name="source">IM Model instance</param>
        internal UIActiveConferenceActivity(IActiveConferenceActivity source, Presentation.ViewModel.ActivitiesViewModel owner)
        {
            m_ActivitiesManager = owner;

            m_conferenceActivity = source;
            // The user ID is captured once, so later checks that exclude the current user compare
            // against this snapshot rather than the live profile.
            m_myID = ViewModelLocator.Instance.Profile.UserID;
            m_ContactManager = ViewModelLocator.Instance.ContactManager;
            
            // ConferenceInfos is set before Contacts exists, so its setter must not touch the
            // contact list; it only copies the conference name into Name.
            ConferenceInfos = new UIConferencesInfo(m_conferenceActivity.ConferenceInfos);
            Date = m_conferenceActivity.Date;
            // Setting Kind here runs its setter, so a conference that arrives already Dead is
            // queued for removal from the activities list straight away.
            Kind = m_conferenceActivity.Status.ToInternal();
            // Contacts must exist before the event handlers are attached, because OnNewInvitedUser
            // adds to it directly.
            Contacts = new ObservableCollectionEx<UIBaseContact>();
            // Attach to events
            m_conferenceActivity.OnStatusUpdated += m_conferenceActivity_OnStatusUpdated;
            m_conferenceActivity.OnNewInvitedUser += m_conferenceActivity_OnNewInvitedUser;
            // All three handlers are detached in Dispose; any handler added here must be removed
            // there too, or the source keeps this view model alive.
            m_conferenceActivity.OnReloadActivity += m_conferenceActivity_OnReloadActivity;
            // Load participants from API
            LoadContacts();
        }

        public string ConferenceTitle
        {
            get
            {
                return "Live Conference Details";
            }
        }

        /// <summary>
        /// Update the activity details
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_conferenceActivity_OnReloadActivity(object sender, NotificationEventArgs<ReloadNotification> e)
        {

            // This goes through the Date setter, as the constructor does, so Period is recomputed
            // on reload.
            Date = m_conferenceActivity.Date;
            ConferenceInfos = new UIConferencesInfo(m_conferenceActivity.ConferenceInfos);
            Kind = m_conferenceActivity.Status.ToInternal();

            // A reload starts a new task and replaces m_token and m_loadingTask without cancelling
            // the previous ones; the lock in LoadContactsTask is what keeps two loads from
            // overlapping.
            LoadContacts();
        }

        /// <summary>
        /// Cleaning event listener
        /// </summary>
        public void Dispose()
        {
            if (m_token != null)
            {
                m_token.Cancel();
            }
            if (m_loadingTask != null)
            {
                // Cancellation was requested above; the task is released once it completes,
                // without blocking the calling thread.
                m_loadingTask.ContinueWith(t => t.TryDispose());
            }
            m_conferenceActivity.OnStatusUpdated -= m_conferenceActivity_OnStatusUpdated;
            m_conferenceActivity.OnNewInvitedUser -= m_conferenceActivity_OnNewInvitedUser;
            m_conferenceActivity.OnReloadActivity -= m_conferenceActivity_OnReloadActivity;
            // The clear is queued on the UI thread because the collection is bound to the view; it
            // can run after this method has returned.
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                if ( m_contacts != null)
                {
                    m_contacts.Clear();
                }
            });
        }

        /// <summary>
        /// Listener on Conference status changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_conferenceActivity_OnStatusUpdated(object sender, NotificationEventArgs<ActivityStatusNotification> e)
        {
            Kind = e.Notification.NewStatus.ToInternal();
        }

        /// <summary>
        /// Listener on new Invited user
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_conferenceActivity_OnNewInvitedUser(object sender, NotificationEventArgs<ShortProfileNotification> e)
        {
            try
            {
                if (e != null && e.Notification != null)
                {
                    IShortProfile user = e.Notification.Profile;
                    // Add the user only if it's not the current one
                    if (m_myID != user.UserId)
                    {
                        UIBaseContact u = m_ContactManager.GetOrCreateContact(user);
                        AddContact(u);
                    }
                }
            }
            catch (IMException ex)
            {
                // IMException is logged at Info and any other exception at Error; neither is
                // rethrown, so a bad notification never reaches the event source.
                _log.Info("OnNewInvitedUser failed", ex);
            }
            catch (Exception ex)
            {
                _log.Error("OnNewInvitedUser failed", ex);
            }
        }

        /// <summary>
        /// Load conference contacts
        /// </summary>
        private void LoadContacts()
        {
            // Create a new Token
            m_token = new CancellationTokenSource();
            // Laucnh the task
            m_loadingTask = Task.Factory.StartNew(() => LoadContactsTask(m_token.Token), m_token.Token);

        }

        /// <summary>
        /// Task responsible of the contact loading
        /// </summary>
        /// <param name="token"></param>
        private void LoadContactsTask(CancellationToken token)
        {
            // Locking on this serialises loads with AddContact, which takes the same lock.
            lock (this)
            {
                try
                {
                    // Get profiles
                    if (m_conferenceActivity.Contacts.Any())
                    {
                        if (token.IsCancellationRequested) { return; }

                        // Query users
                        IEnumerable<IShortProfile> filtered = m_conferenceActivity.Contacts.Where(c => m_myID != c.UserId);
                        // Distinct removes duplicate IDs, but the next query re-reads the full
                        // Contacts list, so a profile listed twice is still enumerated twice.
                        IEnumerable<Guid> ids = filtered.Select(c => c.UserId).Distinct();



                        if (token.IsCancellationRequested) { return; }
                        // Because ids is lazy, Contains re-runs the filter and Distinct for each
                        // contact, which is quadratic in the participant count.
                        IEnumerable<IShortProfile> users = m_conferenceActivity.Contacts.Where(c => ids.Contains(c.UserId));

                        // Create users
                        List<UIBaseContact> lst = new List<UIBaseContact>();
                        foreach (IShortProfile user in users)
                        {
                            if (token.IsCancellationRequested) { return; }

                            if (m_myID != user.UserId)
                            {
                                UIBaseContact u = m_ContactManager.GetOrCreateContact(user);
                                lst.Add(u);
                            }
                        }
                        // Add users on UI side
                        UIDispatcherHelper.CheckInvokeOnUI(() =>
                        {
                            // Clearing and then adding with delayed notifications means the view
                            // sees one reset and one batched change instead of one event per
                            // contact.
                            Contacts.Clear();
                            using (var notifier = Contacts.DelayNotifications())
                            {
                                foreach (var u in lst)
                                {
                                    notifier.Add(u);
                                }
                            }
                            // The label is generated after the list is replaced, because the
                            // "(+n)" count reads m_contacts.
                            GenerateOwnerLabel();
                        });
                    }
                    else
                    {
                        // No UI dispatch is used on this path, so GenerateOwnerLabel raises
                        // PropertyChanged from the worker thread.
                        GenerateOwnerLabel();
                    }
                }
                catch (IMException ex)
                {
                    _log.Info("LoadContacts failed", ex);
                }
                catch (Exception ex)
                {
                    _log.Error("LoadContacts failed", ex);
                }
            }
        }

        /// <summary>
        /// Add a new participant to the contact list
        /// </summary>
        /// <param name="c">Participant to add</param>
        private void AddContact(UIBaseContact c)
        {
            lock (this)
            {
                // Contains is checked on the calling thread, but the Add is dispatched; if the
                // dispatch is asynchronous, two quick calls for the same contact could both pass
                // the check.
                if (!Contacts.Contains(c))
                {
                    // Update on UI Side
                    UIDispatcherHelper.CheckInvokeOnUI(() =>
               {
                   Contacts.Add(c);
                   GenerateOwnerLabel();
               });

                }
            }
        }

        #region OwnerLabels

        /// <summary>
        /// The name of the <see cref="OwnerLabel" /> property.
        /// </summary>
        public const string OwnerLabelPropertyName = "OwnerLabel";

        string m_OwnerLabel = "...";

        public string OwnerLabel
        {
            get { return m_OwnerLabel; }
            protected set
            {
                if (m_OwnerLabel == value)
                {
                    return;
                }

                m_OwnerLabel = value;
                RaisePropertyChanged(OwnerLabelPropertyName);
            }
        }

        /// <summary>
        /// The name of the <see cref="OwnerLabelCount" /> property.
        /// </summary>
        public const string OwnerLabelCountPropertyName = "OwnerLabelCount";

        string m_OwnerLabelCount = null;

        public string OwnerLabelCount
        {
            get { return m_OwnerLabelCount; }
            protected set
            {
                if (m_OwnerLabelCount == value)
                {
                    return;
                }

                m_OwnerLabelCount = value;
                RaisePropertyChanged(OwnerLabelCountPropertyName);
            }
        }

        /// <summary>
        /// Generate the conference name according to the contact list
        /// </summary>
        /// <param name="lst">Contact list</param>
        /// <returns>Generated conference name</returns>
        private string UpdateName(IList<UIBaseContact> lst)
        {
            string label;
            if (lst.Count == 0)
            {
                label = "Creating...";
            }
            else if (lst.Count == 1)
            {
                label = lst[0].NickName;
            }
            else
            {
                var labels = lst.OrderBy(u => u.NickName).Select(u => u.NickName).ToList();
                label = string.Join(", ", labels);
            }

            return label;
        }

        /// <summary>
        /// Generate the current conference label
        /// Take into account the conference owner to full his label
        /// </summary>
        private void GenerateOwnerLabel()
        {
            string label = "";
            if (ConferenceInfos == null || ConferenceInfos.Owner == null)
            {
                // Without an owner, both labels show the joined participant names and carry no
                // count.
                OwnerLabel = UpdateName(m_contacts);
                OwnerLabelCount = OwnerLabel;
                return;
            }

            if (ConferenceInfos.Owner.UserID == m_myID)
            {
                label += "Me";
            }
            else
            {
                label += ConferenceInfos.Owner.NickName;
            }
            OwnerLabel = label;

            int nbContacts = m_contacts.Count;
            if (nbContacts > 0)
            {
                label += " (+" + nbContacts + ")";
            }
            OwnerLabelCount = label;
        }
        #endregion

        #region Date+Period

        DateTime m_Date;

        /// <summary>
        /// Ticks are negated so that sorting in ascending order by TimeStamp puts the newest
        /// conference first.
        /// </summary>
        public long TimeStamp { get { return -m_Date.Ticks; } }


        public DateTime Date
        {
            get { return m_Date; }
            internal set
            {
                m_Date = value;
                // Period is a plain auto-property, so its change raises no PropertyChanged, and
                // neither does a change to Date.
                Period = ActivityPeriodGenerator.From(value);
            }
        }

        #endregion

        #region Name

        /// <summary>
        /// The name of the <see cref="Name" /> property.
        /// </summary>
        public const string NamePropertyName = "Name";

        string m_Name;

        public string Name
        {
            get { return m_Name; }
            set
            {
                if (m_Name == value)
                {
                    return;
                }

                m_Name = value;
                RaisePropertyChanged(NamePropertyName);
            }
        }

        #endregion

        #region Period

        public ActivityPeriod Period { get; internal set; }

        #endregion

        #region Kind

        /// <summary>
        /// The name of the <see cref="Kind" /> property.
        /// </summary>
        public const string KindPropertyName = "Kind";

        ActiveConferenceStatus m_Kind = ActiveConferenceStatus.Dead;
      
        public ActiveConferenceStatus Kind
        {
            get { return m_Kind; }
            internal set
            {
                if (m_Kind == value)
                {
                    return;
                }

                m_Kind = value;
                // If this element is dead : Tell the UI Manager to remove it
                if (m_Kind == ActiveConferenceStatus.Dead)
                {
                    DispatcherHelper.CheckBeginInvokeOnUI(() =>
                    {
                        m_ActivitiesManager.RemoveActivity(this);
                    });
                }
                // IsJoinable is recomputed on every Kind change: only Joined and Reachable allow
                // rejoining.
                IsJoinable = m_Kind == ActiveConferenceStatus.Joined || m_Kind == ActiveConferenceStatus.Reachable;
                RaisePropertyChanged(KindPropertyName);
            }
        }

        #endregion

        #region Contact

        /// <summary>
        /// The name of the <see cref="Contacts" /> property.
        /// </summary>
        public const string ContactsPropertyName = "Contacts";

        ObservableCollectionEx<UIBaseContact> m_contacts;

        /// <summary>
        /// Collection des contacts impliqués dans le tchat
        /// </summary>
        public ObservableCollectionEx<UIBaseContact> Contacts
        {
            get { return m_contacts; }
            private set
            {
                if (m_contacts == value)
                {
                    return;
                }

                m_contacts = value;
                RaisePropertyChanged(ContactsPropertyName);
            }
        }

        #endregion

        #region JoinCommand

        RelayCommand m_JoinCommand;

        /// <summary>
        /// Gets the JoinCommand.
        /// </summary>
        public RelayCommand JoinCommand
        {
            get
            {
                return m_JoinCommand
                    ?? (m_JoinCommand = new RelayCommand(
                    () =>
                    {
                        // The creating state is announced before SwitchInto, so any failure in the
                        // callback must undo it; the finally block does this by sending OnLine.
                        ConferenceStateMessage.Send(null, ConferenceState.Creating);
                        m_conferenceActivity.SwitchInto((ExecutionCallback<ConferenceResult> res) =>
                        {
                            // statut stays true unless the conference was set as current, so a
                            // null result, an exception or a failed lookup all restore
                            // CoreState.OnLine.
                            bool statut = true;
                            try
                            {
                                IConference conference = res.Result.Conference;

                                // Update view
                                ViewModelLocator.Instance.Conferences.SetCurentConference(conference);
                                statut = false;
                            }
                            catch (IMException ex)
                            {
                                _log.Info("JoinCommand failed", ex);
                            }
                            catch (Exception ex)
                            {
                                _log.Error("JoinCommand failed", ex);
                            }
                            finally
                            {
                                if (statut)
                                {
                                    CoreStateMessage.Send(CoreState.OnLine);
                                }
                            }
                        });
                    }));
            }
        }
        #endregion


        #region IsJoinable
        /// <summary>
        /// The name of the <see cref="IsJoinable" /> property.
        /// </summary>
        public const string IsJoinablePropertyName = "IsJoinable";

        bool m_IsJoinable;
        /// <summary>
        /// Indicate if the current user can join this activity a new time
        /// </summary>
        public bool IsJoinable
        {
            get { return m_IsJoinable; }
            internal set
            {
                if (m_IsJoinable == value)
                {
                    return;
                }

                m_IsJoinable = value;
                RaisePropertyChanged(IsJoinablePropertyName);
            }
        }
        #endregion

        public bool IsActive
        {
            get { return Kind != ActiveConferenceStatus.Dead; }
        }

        #region Viewed
        /// <summary>
        /// The name of the <see cref="Viewed" /> property.
        /// </summary>
        public const string ViewedPropertyName = "Viewed";

        // Internal value
        bool m_Viewed = true;

        public bool Viewed
        {
            get { return m_Viewed; }
            set
            {
                if (m_Viewed == value)
                {
                    return;
                }

                m_Viewed = value;
                RaisePropertyChanged(ViewedPropertyName);
            }
        }


        #endregion

        public CustomGroup Category
        {
            get { return ActivityCategory.Live; }
        }

        #region Deleted

        /// <summary>
        /// The name of the <see cref="Deleted" /> property.
        /// </summary>
        public const string DeletedPropertyName = "Deleted";

        bool m_Deleted = false;

        public bool Deleted
        {
            get { return m_Deleted; }
            set
            {
                if (m_Deleted == value)
                {
                    return;
                }

                m_Deleted = value;
                RaisePropertyChanged(DeletedPropertyName);
            }
        }

        #endregion

    }
}
