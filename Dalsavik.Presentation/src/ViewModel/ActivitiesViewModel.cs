/*
 * Keeps an observable list of conference history entries for the UI and exposes it through a
 * sorted, grouped CollectionViewSource that is built on first use and can carry a filter. A load
 * starts from LoadTask or a network-reconnect message. It waits for contacts and profile, asks the
 * activity service for records, converts them on a separate dispatcher, then replaces the list on
 * the UI thread and signals ActivitiesLoaded. Service add and delete notifications are moved onto
 * the UI thread to update the list, and each add trims ended entries beyond the forty newest. The
 * hide flags and the demo setting attach or detach the filter handler and refresh the view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using Dalsavik.Presentation.Data.ConferenceHistory;
using Dalsavik.IM.Model.Exceptions;
using System.ComponentModel;
using Dalsavik.Presentation.Data;
using Dalsavik.Tools.Threading;
using Dalsavik.IM.API;
using GalaSoft.MvvmLight.Threading;
using Dalsavik.Presentation.Properties;
using Dalsavik.Presentation.Messages;
using Dalsavik.Presentation.Enums;
using System.Collections.ObjectModel;
using System.Threading;
using Dalsavik.IM.Model.Notifications;
using System.Windows;
using System.Windows.Threading;


namespace Dalsavik.Presentation.ViewModel
{
    public class ActivitiesViewModel : LoadableViewModelBase
    {
        
        /// <summary>
        /// These strings are passed to RaisePropertyChanged, so each must equal the public property
        /// name a binding uses (LoadInProgress, HidePassed, HideMissed), or the UI won't update.
        /// </summary>
        public const string LoadingInProgressPropertyName = "LoadInProgress";
        public const string HidePastPropertyName = "HidePassed";
        public const string HideMistPropertyName = "HideMissed";

        #region Members
        private ObservableCollection<IUIConferenceHistory> m_Activities = new ObservableCollection<IUIConferenceHistory>();
        private IActivityService m_activitiesService;
        /// <summary>
        /// Reset when each load starts and set when it finishes or fails, so other threads can
        /// block until the list has been refilled.
        /// </summary>
        private ManualResetEvent m_ActivitiesLoaded = new ManualResetEvent(false);
        private bool m_LoadingInProgress = false;
        /// <summary>
        /// Both hide flags start from persisted settings, and their setters write them back.
        /// </summary>
        private bool m_HidePassed = ModelSettings.Default.HidePassedActivities;
        private bool m_HideMissed = ModelSettings.Default.HideMissedActivities;
        /// <summary>
        /// Server records are converted into UI entries on this dispatcher, which is taken from the
        /// image loader, so the UI thread only does the final swap.
        /// </summary>
        private CustomDispatcher loadDispatcher = null;
        /// <summary>
        /// Stays null until Activities is first read; until then filter toggling and refreshes do
        /// nothing.
        /// </summary>
        private CollectionViewSource m_ActivitiesView = null;
        #endregion

        public ActivitiesViewModel(IActivityService activitiesService)
        {
            this.m_activitiesService = activitiesService;

            loadDispatcher = ViewModelLocator.Instance.ImageLoader.LoadDispatcher;

            this.m_activitiesService.OnActivityAdded += m_activitiesService_OnActivityAdded;
            // Removing a freshly created delegate in RemoveEvent still works, because delegate
            // equality compares target and method.
            this.m_activitiesService.OnActivityDeleted += new EventHandler<NotificationEventArgs<ActivityNotification>>(m_activitiesService_OnActivityDeleted);
            ModelSettings.Default.PropertyChanged += new PropertyChangedEventHandler(Default_PropertyChanged);

            CoreStateMessage.Register(this, CoreStateChanged);

        }

        /// <summary>
        /// Undoes every subscription made by the constructor.
        /// </summary>
        protected override void RemoveEvent()
        {
            this.m_activitiesService.OnActivityAdded -= m_activitiesService_OnActivityAdded;
            this.m_activitiesService.OnActivityDeleted -= new EventHandler<NotificationEventArgs<ActivityNotification>>(m_activitiesService_OnActivityDeleted);
            ModelSettings.Default.PropertyChanged -= new PropertyChangedEventHandler(Default_PropertyChanged);
            CoreStateMessage.UnRegister(this);
        }

        /// <summary>
        /// Only the demo setting is handled here; the hide flags refilter through their own
        /// setters.
        /// </summary>
        void Default_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ShowDemoConf")
            {
                CheckFilter();
            }
            
        }

        void m_activitiesService_OnActivityDeleted(object sender, NotificationEventArgs<ActivityNotification> e)
        {
            // Matches are gathered on the notifying thread and removed later on the UI thread;
            // every entry sharing the key is removed, not just the first.
            var res = (from a in m_Activities
                      where a.InternalKey == e.Notification.History.ActivityKey
                      select a).ToList();

            if (res.Count() > 0)
            {
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    foreach (var r in res)
                    {
                        RemoveActivity(r);
                    }
                });
            }

                
        }

        public void RefreshView()
        {
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    if(m_ActivitiesView != null)
                        m_ActivitiesView.View.Refresh();
                });
        }

        public CollectionViewSource Activities
        {
            get
            {
                // Created once: items are sorted by Category and then TimeStamp, and grouped by
                // Category. CheckFilter then attaches the filter if any hiding is already active.
                if (m_ActivitiesView == null)
                {
                    m_ActivitiesView = new CollectionViewSource
                    {
                        Source = m_Activities
                    };
                    m_ActivitiesView.SortDescriptions.Add(new SortDescription("Category", ListSortDirection.Ascending));
                    m_ActivitiesView.SortDescriptions.Add(new SortDescription("TimeStamp", ListSortDirection.Ascending));

                    m_ActivitiesView.GroupDescriptions.Add(new PropertyGroupDescription("Category"));

                    CheckFilter();
                }

                return m_ActivitiesView;
            }
        }

        private void m_Activities_Filter(object sender, FilterEventArgs e)
        {
            // With only HideMissed set, an unviewed missed entry is rejected. With only HidePassed
            // set, every other ended entry is rejected, including viewed missed ones. With both
            // set, all ended entries are hidden. Entries that aren't ended ones are never affected
            // by the hide flags.
            IUIConferenceHistory o = e.Item as IUIConferenceHistory;

            if (this.HideMissed || this.HidePassed)
            {
                UIEndedConferenceHistory h = o as UIEndedConferenceHistory;

                if (h != null)
                {

                    if (HideMissed && h.Kind == EndedConferenceStatus.Missed && !h.Viewed)
                    {
                        e.Accepted = false;
                        return;
                    }

                    if (HidePassed && (h.Kind != EndedConferenceStatus.Missed || (h.Kind == EndedConferenceStatus.Missed && h.Viewed)))
                    {
                        e.Accepted = false;
                        return;
                    }
                }

            }

            // The demo entry is hidden whenever ShowDemoConf is off, whatever the hide flags say.
            if (o is UIDemoConferenceHistory && !ModelSettings.Default.ShowDemoConf)
            {
                e.Accepted = false;
                return;
            }

            e.Accepted = true;


        }

        /// <summary>
        /// Guards against attaching the filter handler twice. While the view doesn't exist, a set
        /// is ignored and the value isn't stored, so CheckFilter must run again once the view is
        /// built.
        /// </summary>
        private bool filtering = false;
        private bool Filtering
        {
            get
            {
                return filtering;
            }
            set
            {
                if (filtering == value || m_ActivitiesView == null)
                    return;

                filtering = value;

                if (m_ActivitiesView != null)
                {
                    if (filtering)
                        m_ActivitiesView.Filter += new FilterEventHandler(m_Activities_Filter);
                    else
                        m_ActivitiesView.Filter -= new FilterEventHandler(m_Activities_Filter);
                }
            }
        }

        bool _loaded = false;

        /// <summary>
        /// Calls Load only on the first call; later calls return at once.
        /// </summary>
        public void LazyLoading()
        {
            if (!_loaded)
            {
                Load();

                _loaded = true;
            }
        }

        public override void Dispose()
        {
            // Each entry is disposed before base cleanup runs.
            foreach (IUIConferenceHistory act in m_Activities)
            {
                act.Dispose();
            }
            base.Dispose();
        }

        //Manage State
        private void CoreStateChanged(CoreStateMessage msg)
        {
            // A reconnect triggers a full reload, which clears and refills the list.
            if (msg.State == CoreState.NetworkReconnected)
            {
                internalLoadActivities();
            }
        }

        private void m_activitiesService_OnActivityAdded(object sender, NotificationEventArgs<ActivityNotification> notif)
        {
            try
            {
                // Both the conversion and the insertion happen on the UI thread, where the
                // collection and its view live.
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                    {
                        IUIConferenceHistory act = UIHistoryFactory.CreateFrom(notif.Notification.History,this);
                        AddActivity(act);
                    });
                
            }
            catch (IMException ex)
            {
                _log.Info("LoadActivities failed", ex);
            }
            catch (Exception ex)
            {
                _log.Error("LoadActivities failed", ex);
            }
        }

        public void RemoveActivity(IUIConferenceHistory act)
        {
            // The entry is flagged Deleted after it leaves the list, so anything still holding it
            // can tell it is gone.
            lock (this)
            {
                this.m_Activities.Remove(act);
                act.Deleted = true;
            }
        }

        private void CleanActivities()
        {
            // Only ended entries count toward the cap, ordered newest Date first. For example, 45
            // ended entries leave the 5 oldest in toRemove; live, scheduled and demo entries are
            // never trimmed here.
            var toRemove = (from a in m_Activities
                              where a as UIEndedConferenceHistory != null
                              orderby a.Date descending
                              select a).Skip(40).ToList();
            lock(this)
            {
                // Removal runs synchronously on the UI thread while the lock is held.
                UIDispatcherHelper.CheckInvokeOnUI(() =>
                    {
                        foreach(var t in toRemove)
                        {
                            this.m_Activities.Remove(t);
                        }
                    });
                
            }
        }

        public void AddActivity(IUIConferenceHistory act)
        {
            lock (this)
            {
                this.m_Activities.Add(act);

                // Trimming follows every single add, so the ended-entry cap holds after each
                // notification.
                this.CleanActivities();
            }

        }

        public void AddActivities(IEnumerable<IUIConferenceHistory> acts)
        {
            lock (this)
            {
                foreach (var a in acts)
                {
                    this.m_Activities.Add(a);
                }

                // A batch is added in full and then trimmed once.
                this.CleanActivities();
            }
        }

        public void CommitView()
        {
          
            // The service is asked to clear activities only when the missed badge is positive; its
            // completion callback does nothing.
            if (ViewModelLocator.Instance.Badges.MissedConferences > 0)
            {
                m_activitiesService.ClearActivities((e) =>
                {

                });
            }

            // Releases the forced expansion that a load may have set on the Live and Missed
            // groups.
            ConferenceHistoryCategory.Live.IsExpandedForced = false;
            ConferenceHistoryCategory.Missed.IsExpandedForced = false;

        }

        public override void SaveConfiguration()
        {
            // Saves each group's user expansion state; internalLoadActivities restores it.
            GroupsSettings.Default.ExpandLive = ConferenceHistoryCategory.Live.IsUserExpanded;
            GroupsSettings.Default.ExpandMissed = ConferenceHistoryCategory.Missed.IsUserExpanded;
            GroupsSettings.Default.ExpandEnded = ConferenceHistoryCategory.Ended.IsUserExpanded;
            GroupsSettings.Default.ExpendScheduled = ConferenceHistoryCategory.Scheduled.IsUserExpanded;
        }

        protected override void LoadTask(CancellationToken token)
        {
            // The cancellation token isn't consulted; a load runs through the service callback.
            internalLoadActivities();
        }

        public ManualResetEvent ActivitiesLoaded
        {
            get
            {
                return this.m_ActivitiesLoaded;
            }
        }

        private void internalLoadActivities()
        {
            // The reset comes before anything else, so waiters block from the start of this load
            // until its completion or failure sets the event.
            m_ActivitiesLoaded.Reset();

            LoadInProgress = true;

            // Blocks the calling thread until contacts and the profile have loaded, so the service
            // is not queried before them.
            ViewModelLocator.Instance.ContactManager.WaitForContactLoaded();
            ViewModelLocator.Instance.Profile.WaitForProfileLoaded();

            //Load History
            this.m_activitiesService.LoadActivities((result) =>
            {
                try
                {
                    // Reading Result may throw; both catch blocks clear LoadInProgress and set the
                    // event, so nothing waits forever.
                    var res = result.Result.Activities;

                    // Conversion is queued on the load dispatcher and the swap is queued on the UI
                    // thread. Clear and the adds therefore run together, and the view never shows
                    // half a load.
                    loadDispatcher.BeginInvoke(new Action(() =>
                        {
                            //Load From Server
                            var activities = (from x in res select UIHistoryFactory.CreateFrom(x,this)).ToList();

                            //Add a special fake notification for demo
                            activities.Add(new UIDemoConferenceHistory());

                            DispatcherHelper.CheckBeginInvokeOnUI(() =>
                                {
                                    m_Activities.Clear();

                                    //Adjust activities before binding them
                                    this.AddActivities(activities);

                                    CheckFilter();

                                    LoadInProgress = false;

                                    m_ActivitiesLoaded.Set();
                                });

                            // Set on the load dispatcher right after the UI work is queued. A
                            // group is forced open when its badge count is above zero, for example
                            // when one or more conferences were missed.
                            ConferenceHistoryCategory.Live.IsExpandedForced = ViewModelLocator.Instance.Badges.LiveConferences > 0;
                            ConferenceHistoryCategory.Missed.IsExpandedForced = ViewModelLocator.Instance.Badges.MissedConferences > 0;
                        }), DispatcherPriority.Normal);
                }
                catch (IMException ex)
                {
                    _log.Info("LoadActivities failed", ex);
                    LoadInProgress = false;
                    m_ActivitiesLoaded.Set();
                }
                catch (Exception ex)
                {
                    _log.Error("LoadActivities failed", ex);
                    LoadInProgress = false;
                    m_ActivitiesLoaded.Set();
                }
            });

            // Restored as soon as LoadActivities returns, without waiting for its callback.
            ConferenceHistoryCategory.Live.IsUserExpanded = GroupsSettings.Default.ExpandLive;
            ConferenceHistoryCategory.Missed.IsUserExpanded = GroupsSettings.Default.ExpandMissed;
            ConferenceHistoryCategory.Ended.IsUserExpanded = GroupsSettings.Default.ExpandEnded;
            ConferenceHistoryCategory.Scheduled.IsUserExpanded = GroupsSettings.Default.ExpendScheduled;
        }


        public bool LoadInProgress
        {
            get
            {
                return this.m_LoadingInProgress;
            }
            internal set
            {
                // Notifies only on an actual change.
                if (m_LoadingInProgress == value)
                    return;

                m_LoadingInProgress = value;
                RaisePropertyChanged(LoadingInProgressPropertyName);
            }
        }

        public bool HidePassed
        {
            get
            {
                return this.m_HidePassed;
            }
            set
            {
                // Persists the flag, refilters and notifies, in that order, on every actual
                // change.
                if (m_HidePassed == value)
                    return;

                m_HidePassed = value;
                ModelSettings.Default.HidePassedActivities= m_HidePassed;
                CheckFilter();
                RaisePropertyChanged(HidePastPropertyName);
            }
        }

        public bool HideMissed
        {
            get
            {
                return this.m_HideMissed;
            }
            set
            {
                if (m_HideMissed == value)
                    return;

                m_HideMissed = value;
                ModelSettings.Default.HideMissedActivities = m_HideMissed;
                CheckFilter();
                RaisePropertyChanged(HideMistPropertyName);

            }
        }

        /// <summary>
        /// The filter is needed if either hide flag is on or demos are hidden. With both flags off
        /// and ShowDemoConf on, the handler is detached and the refresh shows everything.
        /// </summary>
        private void CheckFilter()
        {
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {

                    Filtering = HideMissed || HidePassed || !ModelSettings.Default.ShowDemoConf;

                    if(m_ActivitiesView != null)
                        m_ActivitiesView.View.Refresh();
                });
            
        }

        public T FindConferenceHistory<T>(Guid id) where T : IUIConferenceActivity
        {

            // SingleOrDefault returns default when nothing matches and throws
            // InvalidOperationException when two entries of type T share the id.
            return (from e in m_Activities where e is T select e).Cast<T>().SingleOrDefault(h => h.ConferenceInfos.Id == id);
        }

        public UIScheduledConferenceHistory FindScheduleConference(string id)
        {
            // Same lookup by MeetId among scheduled entries; duplicates throw in the same way.
            return (from e in m_Activities where e is UIScheduledConferenceHistory select e).Cast<UIScheduledConferenceHistory>().SingleOrDefault(h => h.MeetId == id);
        }

        public IUIConferenceHistory FirstOf(CustomGroup grp)
        {
            // The object casts make this a reference comparison, so only the same category
            // instance matches. The first match follows the list's insertion order, not the sorted
            // view.
            return (from e in m_Activities where (object)e.Category == (object)grp select e).FirstOrDefault();
        }


        /// <summary>
        /// One logger is shared by all instances; IMException failures are logged as Info and
        /// others as Error.
        /// </summary>
        static log4net.ILog _log = log4net.LogManager.GetLogger(typeof(ActivitiesViewModel));
    }

}
