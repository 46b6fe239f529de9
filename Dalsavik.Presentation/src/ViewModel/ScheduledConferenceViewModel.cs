/*
 * Keeps a list of scheduled conferences in step with a scheduling service, and holds the form
 * state used to create or edit one. Loading waits for the activities view model to signal that it
 * has loaded, clears the list, then asks the service for all scheduled conferences. Each entry is
 * added through AddConf on the UI dispatcher, which skips any MeetId already present; added and
 * deleted notifications from the service update the same list. LoadFromSchduled copies an existing
 * entry into the form and mirrors its participants into Contacts and Emails. Changes to those
 * collections, StartAt or CreatingInProgress recompute CanCreate, which gates CreateCommand;
 * CreateScheduling converts the start time to UTC, creates a meeting when none is set, calls the
 * service and clears the form on success.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Windows.Data;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Threading;
using log4net.Repository.Hierarchy;
using Dalsavik.IM;
using Dalsavik.IM.API;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Domain.Activities;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Results;
using Dalsavik.Presentation.Data;
using Dalsavik.Presentation.Data.ConferenceHistory;
using Dalsavik.Presentation.Tools;

namespace Dalsavik.Presentation.ViewModel
{
    public class ScheduledConferenceViewModel : LoadableViewModelBase
    {
        #region Fields

        #region Models

        private ISchedulingService          m_schedulingService;
        private ConferenceViewModel         m_currentConf;
        private MeetingsViewModel           m_meetingsViewModel;
        /// <summary>
        /// Set after the first LazyLoading call has started Load, so later calls do nothing.
        /// </summary>
        private bool                        _loaded;
        /// <summary>
        /// Id of the scheduled conference copied in by LoadFromSchduled and passed to
        /// CreateScheduledConference. It is reset to null after a successful create.
        /// </summary>
        private String MeetId;
        /// <summary>
        /// Entry last loaded by LoadFromSchduled; its Participants are the source for Contacts and
        /// Emails.
        /// </summary>
        private UIScheduledConferenceHistory  m_scheduled;

        /// <summary>
        /// Meeting the schedule is attached to. When it is null, CreateScheduling asks
        /// MeetingsViewModel to create a meeting first.
        /// </summary>
        private Guid? MeetingId;

        #endregion

        #region Lists

        #region Scheduleds

        /// <summary>
        /// Every Add, Remove and Clear on this list in this class is dispatched to the UI thread.
        /// All adds go through AddConf, so MeetIds stay unique in the list.
        /// </summary>
        private ObservableCollection<UIScheduledConferenceHistory> m_ScheduledConferences = new ObservableCollection<UIScheduledConferenceHistory>();

        #endregion

        #region Users

        private ObservableCollection<UIContact> m_Contacts = new ObservableCollection<UIContact>();

        #endregion

        #region Emails

        private ObservableCollection<string> m_Emails = new ObservableCollection<string>();

        #endregion

        #endregion

        #region Loading

        private bool m_LoadInProgress;

        #endregion

        #region Grouping & Sorting

        private CollectionViewSource m_ScheduledsView;

        #endregion

        private UIScheduledConferenceHistory m_SelectedConference;
        private String m_Title;
        private String m_Description;
        /// <summary>
        /// The default start is noon tomorrow in local time: opened at any hour on a Tuesday, it
        /// gives Wednesday 12:00.
        /// </summary>
        private DateTime m_StartAt = DateTime.Today.AddDays(1).AddHours(12);
        /// <summary>
        /// Zone in which StartAt is read as wall-clock time; the TimeZone setter converts StartAt
        /// when this changes.
        /// </summary>
        private TimeZoneInfo m_TimeZone = TimeZoneInfo.Local;
        private TimeSpan m_Duration = TimeSpan.FromMinutes(30);
        private bool m_CreatingInProgress;
        private bool m_CanCreate;
        private RelayCommand m_CreateCommand;
        private Recurring m_Recurring;

        #endregion

        #region Properties

        public const string LoadInProgressPropertyName = "LoadInProgress";
        public const string ScheduledConferencesPropertyName = "ScheduledConferences";
        public const string SelectedConferencePropertyName = "SelectedConference";
        public const string ContactsPropertyName = "Contacts";
        public const string EmailsPropertyName = "Emails";
        public const string TitlePropertyName = "Title";
        public const string DescriptionPropertyName = "Description";
        public const string StartAtPropertyName = "StartAt";
        public const string TimeZonePropertyName = "TimeZone";
        public const string DurationPropertyName = "Duration";
        public const string CreatingInProgressPropertyName = "CreatingInProgress";
        public const string CanCreatePropertyName = "CanCreate";

        #endregion

        #region Constructors

        /// <summary>
        /// The four subscriptions made here are the ones RemoveEvent detaches.
        /// </summary>
        public ScheduledConferenceViewModel(ISchedulingService schedulingService, MeetingsViewModel meetingsModel)
        {
            m_meetingsViewModel = meetingsModel;
            m_schedulingService = schedulingService;
            m_schedulingService.OnScheduleAdded += m_schedulingService_OnScheduleAdded;
            m_schedulingService.OnScheduleDeleted += m_schedulingService_OnScheduleDeleted;
            m_Emails.CollectionChanged += m_Emails_CollectionChanged;
            m_Contacts.CollectionChanged += m_Contacts_CollectionChanged;
        }

        #endregion

        #region Methods

        public void LazyLoading()
        {
            if (!_loaded)
            {
                // Activities loading is started first because LoadTask blocks until the activities
                // signal that they have loaded.
                ViewModelLocator.Instance.Activities.LazyLoading();

                Load();
                _loaded = true;
            }
        }

        private void m_schedulingService_OnScheduleAdded(object sender, NotificationEventArgs<ScheduleNotification> e)
        {
            // This early check runs on the thread that raised the event; AddConf checks again on
            // the UI thread when the add actually runs.
            if (!m_ScheduledConferences.Any(c=> c.MeetId== e.Notification.ShceduledConference.Id))
            {
                var ss = UIHistoryFactory.CreateFrom(e.Notification.ShceduledConference, null) as UIScheduledConferenceHistory;
                AddConf(ss);
                // The refresh is dispatched after the add, so the sorted view picks up the new
                // entry.
                RefreshView();
            }

        }
        private void m_schedulingService_OnScheduleDeleted(object sender, NotificationEventArgs<ScheduleNotification> e)
        {
            // SingleOrDefault would throw on two matches; the unique MeetId rule kept by AddConf
            // prevents that.
            var sc = m_ScheduledConferences.Where(c => c.MeetId == e.Notification.ShceduledConference.Id).SingleOrDefault();
            if (sc != null)
            {
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    m_ScheduledConferences.Remove(sc);
                });
            }
        }

        /// <summary>
        /// Blocks the calling thread on ActivitiesLoaded.WaitOne until the activities signal is
        /// set, and only then fetches schedules.
        /// </summary>
        protected override void LoadTask(CancellationToken token)
        {
            LoadInProgress = true;

            ViewModelLocator.Instance.Activities.ActivitiesLoaded.WaitOne();

            // The clear is queued on the UI thread ahead of the adds made in the callback, so a
            // reload starts from an empty list.
            DispatcherHelper.CheckBeginInvokeOnUI(m_ScheduledConferences.Clear);

            m_schedulingService.LoadScheduledConferences((res) =>
            {
                try
                {
                    // OfType drops factory results that are not UIScheduledConferenceHistory. The
                    // query is lazy and is evaluated by the foreach.
                    var reftest = res.Result.Scheduleds.Select(x => UIHistoryFactory.CreateFrom(x, null)).OfType<UIScheduledConferenceHistory>(); 
                    foreach (var x in reftest)
                    {
                        AddConf(x);
                    }
                    DispatcherHelper.CheckBeginInvokeOnUI(() => {
                        LoadInProgress = false;
                    });
                    RefreshView();
                }
                catch(Exception e)
                {

                    // When the callback throws, for example on a failed result, the loading flag
                    // is still cleared. The exception itself is not logged.
                    LoadInProgress = false;
                }
                
            });
        }

        /// <summary>
        /// Copies an existing schedule into the form fields. Duration is always reset to 30
        /// minutes, and Recurring is only replaced when the entry has one, so an earlier value
        /// otherwise remains.
        /// </summary>
        public void LoadFromSchduled(UIScheduledConferenceHistory scheduled)
        {
            m_scheduled = scheduled;
            MeetId = scheduled.MeetId;
            Title = scheduled.Name;
            Description = scheduled.ConferenceInfos.Description;
            StartAt = scheduled.Date;
            Duration = TimeSpan.FromMinutes(30);
            MeetingId = scheduled.ConferenceInfos.MeetingId;

            if(scheduled.Recurring!=null)
            {
                Recurring = (Recurring)scheduled.Recurring;
            }

            loadParticipants();

            // From now on, any change to the entry's participants rebuilds Contacts and Emails.
            m_scheduled.Participants.CollectionChanged += Participants_CollectionChanged;
        }

        void Participants_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            loadParticipants();
        }

        /// <summary>
        /// Clears both lists at once and then queues one UI add per participant. Each add raises
        /// CollectionChanged, which reruns CheckChanges.
        /// </summary>
        void loadParticipants()
        {
            Contacts.Clear();
            Emails.Clear();

            // Dalsavik participants contribute their Contact when it is a UIContact; external
            // participants contribute their Email.
            var users = m_scheduled.Participants.OfType<UIDalsavikParticipant>().Select(p => p.Contact).OfType<UIContact>().ToList();
            var emails = m_scheduled.Participants.OfType<UIExternalParticipant>().Select(p => p.Email).ToList();
         

            foreach (var p in users)
            {
                DispatcherHelper.CheckBeginInvokeOnUI(() => Contacts.Add(p));
            }

            foreach (var p in emails)
            {
                DispatcherHelper.CheckBeginInvokeOnUI(() => Emails.Add(p));
            }
        }

        /// <summary>
        /// The duplicate check sits inside the dispatched action so that it sees the list as it is
        /// when the add runs, not when it was queued.
        /// </summary>
        private void AddConf(UIScheduledConferenceHistory newSchedule)
        {
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                if (!m_ScheduledConferences.Any(c => c.MeetId == newSchedule.MeetId))
                {
                    m_ScheduledConferences.Add(newSchedule);
                }
            });
        }

        public bool LoadInProgress
        {
            get { return m_LoadInProgress; }
            set
            {
                if (m_LoadInProgress == value)
                    return;
                m_LoadInProgress = value;
                RaisePropertyChanged(LoadInProgressPropertyName);
            }
        }

        protected override void RemoveEvent()
        {
            m_schedulingService.OnScheduleAdded -= m_schedulingService_OnScheduleAdded;
            m_schedulingService.OnScheduleDeleted -= m_schedulingService_OnScheduleDeleted;
            m_Emails.CollectionChanged -= m_Emails_CollectionChanged;
            m_Contacts.CollectionChanged -= m_Contacts_CollectionChanged;
        }

        void m_Contacts_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            CheckChanges();
        }

        void m_Emails_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            CheckChanges();
        }

        /// <summary>
        /// Does nothing until the Scheduleds getter has created the view.
        /// </summary>
        public void RefreshView()
        {
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                if(m_ScheduledsView != null)
                    m_ScheduledsView.View.Refresh();
            });
        }

        #endregion

        #region Groups & Sorting

        /// <summary>
        /// Built on first read over the shared list and sorted by the entries' TimeStamp in
        /// ascending order; RefreshView re-sorts it after adds.
        /// </summary>
        public CollectionViewSource Scheduleds
        {
            get
            {
                if (m_ScheduledsView == null)
                {
                    m_ScheduledsView = new CollectionViewSource { Source = m_ScheduledConferences };
                    m_ScheduledsView.SortDescriptions.Add(new System.ComponentModel.SortDescription("TimeStamp", System.ComponentModel.ListSortDirection.Ascending));
                }
                return m_ScheduledsView;
            }
        }

        #endregion

        #region Properties

        public UIScheduledConferenceHistory SelectedConference
        {
            get { return m_SelectedConference; }
            set
            {
                if (m_SelectedConference == value)
                    return;
                m_SelectedConference = value;
                RaisePropertyChanged(SelectedConferencePropertyName);
            }
        }

        public ObservableCollection<UIContact> Contacts
        {
            get { return m_Contacts; }
            set
            {
                if(m_Contacts == value)
                    return;
                m_Contacts = value;
                RaisePropertyChanged(ContactsPropertyName);
            }
        }

        public ObservableCollection<String> Emails
        {
            get { return m_Emails; }
            set
            {
                if (m_Emails == value)
                    return;
                m_Emails = value;
                RaisePropertyChanged(EmailsPropertyName);
            }
        }

        public String Title
        {
            get { return m_Title; }
            set
            {
                if (m_Title == value)
                    return;
                m_Title = value;
                RaisePropertyChanged(TitlePropertyName);
            }
        }

        public String Description
        {
            get { return m_Description; }
            set
            {
                if (m_Description == value)
                    return;
                m_Description = value;
                RaisePropertyChanged(DescriptionPropertyName);
            }
        }

        public DateTime StartAt
        {
            get { return m_StartAt; }
            set
            {
                if (m_StartAt == value)
                    return;
                m_StartAt = value;
                RaisePropertyChanged(StartAtPropertyName);
                CheckChanges();
            }
        }

        public TimeZoneInfo TimeZone
        {
            get { return m_TimeZone; }
            set
            {
                if (m_TimeZone == value)
                    return;
                var previousZone = m_TimeZone;
                m_TimeZone = value;
                // StartAt is kept as a wall-clock value. Marking it Unspecified lets ConvertTime
                // accept any source zone; for example, 12:00 in UTC+1 becomes 14:00 when switching
                // to UTC+3. Assigning through StartAt also reruns CheckChanges.
                StartAt = TimeZoneInfo.ConvertTime(DateTime.SpecifyKind(m_StartAt, DateTimeKind.Unspecified), previousZone, m_TimeZone);
                RaisePropertyChanged(TimeZonePropertyName);
            }
        }

        public TimeSpan Duration
        {
            get { return m_Duration; }
            set
            {
                if (m_Duration == value)
                    return;
                m_Duration = value;
                RaisePropertyChanged(DurationPropertyName);
            }
        }

        
        public bool CreatingInProgress
        {
            get { return m_CreatingInProgress; }
            set
            {
                if (m_CreatingInProgress == value)
                    return;
                m_CreatingInProgress = value;
                RaisePropertyChanged(CreatingInProgressPropertyName);
                CheckChanges();
            }
        }

        private void CheckChanges()
        {
            // Needs at least one email or contact, a start later than the local clock, and no
            // create already running. With one email, a start of tomorrow noon and no create
            // running, this gives true; with no participants it gives false.
            CanCreate = (this.Emails.Any() || this.Contacts.Any()) && StartAt > DateTime.Now && !CreatingInProgress;
        }

        public bool CanCreate
        {
            get { return m_CanCreate; }
            set
            {
                if (m_CanCreate == value)
                    return;
                m_CanCreate = value;
                RaisePropertyChanged(CanCreatePropertyName);
                // Makes the RelayCommand query CanCreate again, so bound controls enable or
                // disable.
                CreateCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Sets CreatingInProgress first, which makes CanCreate false and blocks repeat clicks
        /// until the callback or the else branch clears the flag.
        /// </summary>
        private void CreateScheduling()
        {
            CreatingInProgress = true;
            var emails = Emails.ToList();
            var users = Contacts.Select(c => c.UserID).ToList();
            // Reads the form time in the selected zone: 12:00 in UTC+2 becomes 10:00 UTC.
            var date = TimeZoneInfo.ConvertTimeToUtc(m_StartAt, TimeZone);

            if (!MeetingId.HasValue)
            {
                // If meeting creation returns null, MeetingId stays null and the else branch below
                // ends the create.
                MeetingId = m_meetingsViewModel.CreateMeetingInternal(users, emails, false)?.Id;
            }

            if (MeetingId.HasValue)
            {                        
                // RRULE is computed at this moment from Recurring and StartAt.
                m_schedulingService.CreateScheduledConference(MeetId,MeetingId.Value, users, emails, m_Title, m_Description, date, m_Duration, RRULE,(res) =>
                {
                    try
                    {
                        // Only the participants, text fields and ids are reset. StartAt, Duration,
                        // TimeZone and Recurring keep their values for the next schedule.
                        if (res.Success)
                        {
                            Contacts.Clear();
                            Emails.Clear();
                            Title = null;
                            Description = null;
                            MeetId = null;
                            MeetingId = null;
                        }
                    }
                    catch (Exception e)
                    {
                        _log.Error("CreateScheduling failed", e);
                    }
                    finally
                    {
                        // Runs whether the callback succeeds or throws; clearing the flag reruns
                        // CheckChanges.
                        CreatingInProgress = false;
                    }
                });
            }
            else
            {
                CreatingInProgress = false;
            }
        }

        #endregion

        #region DelegateCommands

        public RelayCommand CreateCommand
        {
            get
            {
                // Created once on first read; its canExecute simply returns CanCreate.
                return m_CreateCommand ?? (m_CreateCommand = new RelayCommand(() => { CreateScheduling(); }, () => CanCreate));
            }
        }

        public Recurring Recurring
        {
            get { return m_Recurring; }
            set
            {
                if (m_Recurring == value)
                    return;
                m_Recurring = value;
                RaisePropertyChanged(RecurringPropertyName);
            }
        }

        public string RRULE {
            get
            {
                // Recomputed on every read from the current Recurring and StartAt.
                return RecurringTool.GetRule(this.Recurring, StartAt);
            }
        }
        public const string RecurringPropertyName = "Recurring";
        public const string RRULEPropertyName = "RRULE";
        /// <summary>
        /// Used to log failures in the CreateScheduling callback.
        /// </summary>
        private static log4net.ILog _log = log4net.LogManager.GetLogger(typeof(ScheduledConferenceViewModel));
    }
        #endregion
}
