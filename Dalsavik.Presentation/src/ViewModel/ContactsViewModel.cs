/*
 * Presents a contact list as one sorted, filtered view over a flat list of contacts, groups and
 * pending invitations, along with a capped favorites list and a selection of people to invite.
 * Events from the contact manager, the groups view model and the contact service lead to
 * RefreshContentList, which rebuilds ContentList under m_lockView and then calls refrefshView.
 * refrefshView refreshes the ListCollectionView on the UI thread, where FilterContacts and
 * ContactsSort decide what is shown and in what order. Favorites from the service and from
 * UIFavrovite are merged, trimmed and published in updateFavorite. Selected contacts and typed
 * emails feed CallCount, MaxUserReached and InviteUsersCommand. The constructor wires up every
 * subscription and starts the base load, and RemoveEvent undoes those subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using Dalsavik.IM.API;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Results;
using Dalsavik.Presentation.Data;
using Dalsavik.Presentation.Data.ConferenceHistory;
using Dalsavik.Presentation.Data.ContactsEvents;
using Dalsavik.Presentation.Data.Favorites;
using Dalsavik.Presentation.Enums;
using Dalsavik.Presentation.Messages;
using Dalsavik.Presentation.Properties;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Threading;
using System.Threading;
using System.Collections.Specialized;
using Castle.Core.Internal;
using GalaSoft.MvvmLight.Messaging;
using log4net;
using Dalsavik.Tools;
using Dalsavik.Presentation.Tools;
using Dalsavik.Media.Settings;

namespace Dalsavik.Presentation.ViewModel
{
    /// <summary>
    /// ViewModel for the view contacts
    /// </summary>
    public class ContactsViewModel : LoadableViewModelBase
    {
        /// <summary>
        /// The maximum number of items to display.
        /// </summary>
        private const int maxItems = 10;

        #region Logger
        /// <summary>
        /// Defines the _log
        /// </summary>
        private static ILog _log = LogManager.GetLogger(typeof(ContactsViewModel));
        #endregion

        #region PropertyChanged Name

        /// <summary>
        /// Names passed to RaisePropertyChanged for the bindable properties below; each string must
        /// equal its property's name for WPF bindings to pick up the change.
        /// </summary>
        public const string IsInConferencePropertyName = "IsInConference";
        public const string CallCountPropertyName = "CallCount";
        public const string LoadInProgressPropertyName = "LoadInProgress";
        public const string MaxUserReachedPropertyName = "MaxUserReached";
        public const string SelectedContactsPropertyName = "SelectedContacts";
        public const string GroupsPropertyName = "Groups";
        public const string ShowOffLinePropertyName = "ShowOffLine";
        public const string ShowDemoConfPropertyName = "ShowDemoConf";
        public const string ExpandFavoritesPropertyName = "ExpandFavorites";
        /// <summary>
        /// The constant is named after the OnlineAtEnd setting that OnlineFirst writes, but its
        /// value is the property name OnlineFirst, which is what bindings listen for.
        /// </summary>
        public const string OnlineAtEndPropertyName = "OnlineFirst";
        public const string NickNamePropertyName = "NickName";
        public const string InvitsEmailsPropertyName = "InvitsEmails";
        public const string ContactStringFilterPropertyName = "ContactStringFilter";
        #endregion
        #region Impl
        #region Member var
        /// <summary>
        /// Defines the m_contactManager
        /// </summary>
        private ContactManager m_contactManager;

        /// <summary>
        /// Defines the m_GroupsViewModel
        /// </summary>
        private GroupsViewModel m_GroupsViewModel;

        /// <summary>
        /// Defines the m_EventsViewModel
        /// </summary>
        private ContactsEventsViewModel m_EventsViewModel;

        /// <summary>
        /// Defines the m_Favorites
        /// </summary>
        private ObservableCollection<UIBaseFavorite> m_Favorites = new ObservableCollection<UIBaseFavorite>();

        /// <summary>
        /// Defines the m_sort
        /// </summary>
        private ContactsSort m_sort = new ContactsSort();

        /// <summary>
        /// Defines the m_lockView
        /// </summary>
        private object m_lockView = new object();

        /// <summary>
        /// Defines the ContentList
        /// </summary>
        private List<object> ContentList = new List<object>();

        /// <summary>
        /// Defines the m_LoadInProgress
        /// </summary>
        private bool m_LoadInProgress = true;

        /// <summary>
        /// Defines the m_SelectedContacts
        /// </summary>
        private ObservableCollection<UIContact> m_SelectedContacts = new ObservableCollection<UIContact>();

        /// <summary>
        /// Defines the m_ShowOffLine
        /// </summary>
        private bool m_ShowOffLine = ModelSettings.Default.ShowOffLineContacts;

        /// <summary>
        /// Defines the m_ShowDemoConf
        /// </summary>
        private bool m_ShowDemoConf = ModelSettings.Default.ShowDemoConf;

        /// <summary>
        /// Defines the m_ExpandFavorites
        /// </summary>
        private bool m_ExpandFavorites = ModelSettings.Default.ExpandFavorites;

        /// <summary>
        /// Defines the m_InvitsEmails
        /// </summary>
        private ObservableCollection<string> m_InvitsEmails = new ObservableCollection<string>();

        /// <summary>
        /// Defines the m_demoConf
        /// </summary>
        private UIDemoConferenceHistory m_demoConf;

        /// <summary>
        /// Defines the m_reciveGroup
        /// </summary>
        private UsersGroup m_reciveGroup;

        /// <summary>
        /// Defines the m_defaultGroup
        /// </summary>
        private UsersGroup m_defaultGroup;

        /// <summary>
        /// Defines the m_lcv
        /// </summary>
        private ListCollectionView m_lcv;

        /// <summary>
        /// Defines the m_ContactService
        /// </summary>
        private IContactService m_ContactService;

        /// <summary>
        /// Defines the m_IsInConference
        /// </summary>
        private bool m_IsInConference;

        /// <summary>
        /// Defines the m_CallCount
        /// </summary>
        private int m_CallCount;

        /// <summary>
        /// Defines the m_UIFavrovite
        /// </summary>
        private IEnumerable<UIBaseFavorite> m_UIFavrovite;

        /// <summary>
        /// Defines the m_MaxUserReached
        /// </summary>
        private bool m_MaxUserReached;

        /// <summary>
        /// Defines the m_Groups
        /// </summary>
        private List<UsersGroup> m_Groups;

        /// <summary>
        /// Defines the m_OnlineFirst
        /// </summary>
        private bool m_OnlineFirst;

        /// <summary>
        /// Defines the m_nickName
        /// </summary>
        private string m_nickName;

        /// <summary>
        /// Defines the m_InviteUsersCommand
        /// </summary>
        private RelayCommand<bool> m_InviteUsersCommand;

        /// <summary>
        /// Defines the m_ClearSelectionCommand
        /// </summary>
        private RelayCommand m_ClearSelectionCommand;

        /// <summary>
        /// Defines the m_FilterSearch
        /// </summary>
        private bool m_FilterSearch = false;

        /// <summary>
        /// Defines the m_ContactStringFilter
        /// </summary>
        private string m_ContactStringFilter = "";
        #endregion
        #region Propéerty

        /// <summary>
        /// Gets the Contacts
        /// </summary>
        public ICollectionView Contacts
        {
            // ContentList is a plain List and raises no change notifications, so this view only
            // shows new contents after refrefshView calls Refresh.
            get { return m_lcv; }
        }

        /// <summary>
        /// The RefreshContentList
        /// </summary>
        internal void RefreshContentList()
        {
            // Waits at most 200 ms for the lock shared with refrefshView; if the lock cannot be
            // taken, the rebuild and the refresh are both skipped, and the view keeps its old
            // contents until the next change event calls this again.
            if (Monitor.TryEnter(m_lockView, 200))
            {
                try
                {
                    // Only CustomUsersGroup instances go into Groups, ordered by the groups'
                    // default comparison; other group types still appear as rows in ContentList
                    // below.
                    var groups = m_GroupsViewModel.Groups.Values.Where(g => { return g is CustomUsersGroup; }).ToList();
                    groups.Sort();
                    // ToList produces a new list every time, so the reference always differs and
                    // the Groups setter always raises its change.
                    Groups = groups;

                    // ContentList is rebuilt from scratch, so the order of the AddRange calls does
                    // not matter; ContactsSort on m_lcv decides the display order.
                    ContentList.Clear();

                    ContentList.AddRange(m_contactManager.Contacts);
                    // All groups are added as rows, custom or not; FilterContacts shows a group
                    // row only while that group's DisplayHeader is set.
                    ContentList.AddRange(m_GroupsViewModel.Groups.Values);
                    // If these invitation items are neither UIContact nor UsersGroup,
                    // FilterContacts shows them only while their Group is expanded.
                    ContentList.AddRange(m_EventsViewModel.PendingInvitations);

                    // m_reciveGroup and m_defaultGroup are assigned together in LoadTask, so this
                    // step is skipped until loading has reached that point.
                    if (m_reciveGroup != null)
                    {
                        // Both group headers are shown only while at least one invitation is
                        // pending; with zero invitations both DisplayHeader flags become false and
                        // FilterContacts hides those two header rows.
                        var res = m_EventsViewModel.PendingInvitations.Any();
                        m_reciveGroup.DisplayHeader = res;
                        m_defaultGroup.DisplayHeader = res;
                    }
                }
                finally
                {
                    // The lock is released before refrefshView runs. Otherwise, when this method
                    // runs on a worker thread, the UI-thread TryEnter would fail and drop the
                    // refresh.
                    Monitor.Exit(m_lockView);
                }

                // This is only reached when the lock was obtained, so a skipped rebuild also skips
                // the refresh.
                refrefshView();
            }
        }

        /// <summary>
        /// The refrefshView
        /// </summary>
        private void refrefshView()
        {
            // ListCollectionView.Refresh must run on the UI thread; CheckBeginInvokeOnUI runs the
            // lambda directly when already on that thread and queues it otherwise.
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                // TryEnter without a timeout returns at once. If a rebuild holds the lock, this
                // refresh is dropped, and the rebuild's own call to refrefshView afterwards covers
                // it.
                if (Monitor.TryEnter(m_lockView))
                {
                    try
                    {
                        // Re-runs FilterContacts and ContactsSort over every item in ContentList.
                        m_lcv.Refresh();
                    }
                    finally
                    {
                        Monitor.Exit(m_lockView);
                    }
                }

            });
        }
        #endregion
        #region Constructor and Destructor
        /// <summary>
        /// Initializes a new instance of the <see cref="ContactsViewModel"/> class.
        /// </summary>
        /// <param name="contactManager">The contactManager<see cref="ContactManager"/></param>
        /// <param name="groups">The groups<see cref="GroupsViewModel"/></param>
        /// <param name="events">The events<see cref="ContactsEventsViewModel"/></param>
        /// <param name="contactService">The contactService<see cref="IContactService"/></param>
        public ContactsViewModel(ContactManager contactManager, GroupsViewModel groups, ContactsEventsViewModel events, IContactService contactService)
        {
            m_ContactService = contactService;
            m_contactManager = contactManager;

            // A change to the contact list rebuilds ContentList, while a change of order only
            // refreshes the view, because the items themselves stay the same.
            m_contactManager.OnContactListChanged += new EventHandler(m_contactManager_OnContactListChanged);
            m_contactManager.OnContactOrderChanged += new EventHandler(m_contactManager_OnContactOrderChanged);

            m_EventsViewModel = events;
            m_GroupsViewModel = groups;

            // The cast relies on GetDefaultView returning a ListCollectionView for a List; that
            // default view is shared with anything else that binds to ContentList.
            m_lcv = (ListCollectionView)CollectionViewSource.GetDefaultView(ContentList);
            m_GroupsViewModel.OnGroupsChanged += new NotifyCollectionChangedEventHandler(m_GroupsViewModel_OnGroupsChanged);

            // CustomSort and Filter are set once here, and later setting changes only need
            // refrefshView to reapply them.
            m_lcv.CustomSort = m_sort;
            m_lcv.Filter = new Predicate<object>(FilterContacts);

            // Keeps IsInConference in step with the core state; the registration is removed again
            // in RemoveEvent.
            CoreStateMessage.Register(this, CoreStateChanged);
            // Any add, remove or clear on the selected contacts or the invite emails recounts
            // CallCount and the invite limit through refreshCounters.
            m_SelectedContacts.CollectionChanged += new NotifyCollectionChangedEventHandler(m_SelectedContacts_CollectionChanged);
            m_InvitsEmails.CollectionChanged += new NotifyCollectionChangedEventHandler(m_InvitsEmails_CollectionChanged);

            // The base Load runs LoadTask. Its first continuation applies the saved OnlineAtEnd
            // setting and starts lazy loading of contact events. A continuation without options
            // runs only after the antecedent finishes, and IsCompleted is also true for a faulted
            // or canceled task, so these branches run whatever the outcome.
            base.Load().ContinueWith((e) =>
            {
                // Going through the property matters. When the saved value is true, it differs
                // from the false default, so RefreshPriority runs and the view is refreshed. When
                // it is false, the setter returns early and nothing else happens.
                OnlineFirst = ModelSettings.Default.OnlineAtEnd;

                if (e.IsCompleted)
                {
                    ViewModelLocator.Instance.ContactsEvents.LazyLoading();
                }
            }).ContinueWith((e) =>
            {
                // This continuation is chained after the first one, so activities start loading
                // only after the events lazy-loading call has returned.
                if (e.IsCompleted)
                {
                    ViewModelLocator.Instance.Activities.LazyLoading();
                }
            });

            // Favorites pushed by the service rebuild the favorites list through CreateFavorites.
            m_ContactService.OnFavoritesUpdated += new EventHandler<NotificationEventArgs<FavoriteUpdatedNotification>>(m_ContactService_OnFavoritesUpdated);
        }

        /// <summary>
        /// The RemoveEvent
        /// </summary>
        protected override void RemoveEvent()
        {
            // Undoes every subscription made in the constructor. Removing a freshly created
            // delegate still works, because delegate removal matches on target and method.
            CoreStateMessage.UnRegister(this);

            m_ContactService.OnFavoritesUpdated -= new EventHandler<NotificationEventArgs<FavoriteUpdatedNotification>>(m_ContactService_OnFavoritesUpdated);
            m_contactManager.OnContactListChanged -= new EventHandler(m_contactManager_OnContactListChanged);
            m_contactManager.OnContactOrderChanged -= new EventHandler(m_contactManager_OnContactOrderChanged);
            m_GroupsViewModel.OnGroupsChanged -= new NotifyCollectionChangedEventHandler(m_GroupsViewModel_OnGroupsChanged);
            m_SelectedContacts.CollectionChanged -= new NotifyCollectionChangedEventHandler(m_SelectedContacts_CollectionChanged);

            // The InvitsEmails setter can replace this collection, null included, so the handler
            // is only removed when a collection is present.
            if (m_InvitsEmails != null)
            {
                m_InvitsEmails.CollectionChanged -= new NotifyCollectionChangedEventHandler(m_InvitsEmails_CollectionChanged);
            }
        }
        #endregion

        #region Internal logic
        /// <summary>
        /// The m_ContactService_OnFavoritesUpdated
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="NotificationEventArgs{FavoriteUpdatedNotification}"/></param>
        private void m_ContactService_OnFavoritesUpdated(object sender, NotificationEventArgs<FavoriteUpdatedNotification> e)
        {
            // Replaces the service-sourced favorites; the UIFavrovite entries are kept and merged
            // in again by updateFavorite.
            CreateFavorites(e.Notification.Favorites);
        }

        /// <summary>
        /// The CoreStateChanged
        /// </summary>
        /// <param name="msg">The msg<see cref="CoreStateMessage"/></param>
        private void CoreStateChanged(CoreStateMessage msg)
        {
            // Any state other than InConference clears the flag.
            IsInConference = (msg.State == CoreState.InConference);
        }
        #endregion

        #region Bind properties
        /// <summary>
        /// Gets or sets a value indicating whether IsInConference
        /// true if caller is in conference
        /// </summary>
        public bool IsInConference
        {
            get
            {
                return m_IsInConference;
            }

            set
            {
                // When the value is unchanged, the method returns without raising a notification,
                // so bindings are not re-evaluated.
                if (m_IsInConference == value)
                {
                    return;
                }
                m_IsInConference = value;
                RaisePropertyChanged(IsInConferencePropertyName);
            }
        }

        /// <summary>
        /// Gets the CallCount
        /// </summary>
        public int CallCount
        {
            // Counts the selected contacts plus the typed invite emails; for example, 3 contacts
            // and 2 emails give 5. The value is computed on every read, so its change has to be
            // raised by hand in refreshCounters and in the InvitsEmails setter.
            get { return (SelectedContacts == null ? 0 : SelectedContacts.Count()) + (InvitsEmails == null ? 0 : InvitsEmails.Count()); }
        }

        /// <summary>
        /// The LoadTask
        /// </summary>
        /// <param name="token">The token<see cref="CancellationToken"/></param>
        protected override void LoadTask(CancellationToken token)
        {
            // Blocks until the contact manager reports that its contacts are loaded; the group
            // lookups and the favorites request below only happen after that.
            m_contactManager.WaitForContactLoaded();

            // Until these two fields are set, RefreshContentList skips updating the headers of
            // these groups.
            m_reciveGroup = ViewModelLocator.Instance.Groups.RecivedGroup;
            m_defaultGroup = ViewModelLocator.Instance.Groups.Default;

            m_demoConf = new UIDemoConferenceHistory();

            // Loading is reported as finished before the favorites arrive; they are filled in
            // later by the callback.
            LoadInProgress = false;

            // The callback can run after this method has returned. An exception from reading
            // res.Result or from building favorites is logged, not thrown out of the callback.
            m_ContactService.LoadFavorites((res) =>
            {
                try
                {
                    CreateFavorites(res.Result.Favorites);
                }
                catch (Exception ex)
                {
                    _log.Error("LoadFavorites failed", ex);
                }
            });
        }

        /// <summary>
        /// Gets a value indicating whether HaveFavorites
        /// </summary>
        public bool HaveFavorites
        {
            // Reads the displayed, capped collection, so this stays false until updateFavorite has
            // filled m_Favorites on the UI thread.
            get { return m_Favorites.Any(); }
        }

        /// <summary>
        /// Gets or sets the UIFavrovite
        /// </summary>
        public IEnumerable<UIBaseFavorite> UIFavrovite
        {
            get
            {
                return m_UIFavrovite;
            }

            set
            {
                // There is no equality check, so assigning even the same sequence merges and
                // republishes all favorites again.
                m_UIFavrovite = value;
                updateFavorite();
            }
        }

        /// <summary>
        /// Gets or sets the InternalFavrovite
        /// </summary>
        private IEnumerable<UIBaseFavorite> InternalFavrovite { get; set; }

        /// <summary>
        /// The CreateFavorites
        /// </summary>
        /// <param name="items">The items<see cref="IEnumerable{IFavorite}"/></param>
        private void CreateFavorites(IEnumerable<IFavorite> items)
        {
            // Select is lazy, so FavoritesFactory.Create runs on every enumeration. The Any and
            // AddRange calls in updateFavorite each build new objects, and the list keeps the set
            // built by AddRange.
            InternalFavrovite = items.Select((it) => { return FavoritesFactory.Create(it); });
            updateFavorite();
        }

        /// <summary>
        /// The updateFavorite
        /// </summary>
        private void updateFavorite()
        {
            // Service favorites are added first and UIFavrovite entries second, so when the cap is
            // exceeded it is the UIFavrovite entries that are dropped.
            List<UIBaseFavorite> favorites = new List<UIBaseFavorite>();
            if (InternalFavrovite != null && InternalFavrovite.Any())
            {
                favorites.AddRange(InternalFavrovite);
            }

            if (UIFavrovite != null && UIFavrovite.Any())
            {
                favorites.AddRange(UIFavrovite);
            }

            // Invalid entries are removed before the cap is applied; for example, 8 valid service
            // favorites and 5 valid UIFavrovite entries yield all 8 plus the first 2. res stays
            // lazy and is evaluated inside the UI callback.
            var res = favorites.Where(c => c.IsValid).Take(maxItems);

            // m_Favorites is exposed as Favorites for binding, so it is cleared and refilled on
            // the UI thread.
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                m_Favorites.Clear();

                // ForEach here is the Castle.Core extension on IEnumerable, and it is the step
                // that actually evaluates the filtered, capped sequence.
                res.ForEach((i) =>
                {
                    m_Favorites.Add(i);
                });

                // HaveFavorites is computed, so its change is raised by hand after the refill;
                // after that, the content list is rebuilt and the view refreshed.
                RaisePropertyChanged("HaveFavorites");
                RefreshContentList();
            });
        }

        /// <summary>
        /// Gets or sets a value indicating whether LoadInProgress
        /// </summary>
        public bool LoadInProgress
        {
            get
            {
                return m_LoadInProgress;
            }
            set
            {
                // There is no equality check, so every assignment raises the change.
                m_LoadInProgress = value;
                RaisePropertyChanged(LoadInProgressPropertyName);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether MaxUserReached
        /// </summary>
        public bool MaxUserReached
        {
            get
            {
                return m_MaxUserReached;
            }

            set
            {
                if (m_MaxUserReached == value)
                {
                    return;
                }
                m_MaxUserReached = value;
                RaisePropertyChanged(MaxUserReachedPropertyName);
            }
        }

        /// <summary>
        /// The refreshCounters
        /// </summary>
        private void refreshCounters()
        {
            // The change to CallCount is raised on the calling thread, before the UI callback
            // recomputes MaxUserReached.
            RaisePropertyChanged(CallCountPropertyName);

            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                // The limit counts as reached once more than 7 invitees are pending. For example,
                // 6 contacts and 2 emails give 8 and set the flag, while a total of 7 still allows
                // inviting.
                MaxUserReached = ((CallCount > 7));
                // The command's CanExecute reads CallCount and MaxUserReached, so it has to be
                // re-queried once they change.
                InviteUsersCommand.RaiseCanExecuteChanged();
            });
        }

        /// <summary>
        /// The m_SelectedContacts_CollectionChanged
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="NotifyCollectionChangedEventArgs"/></param>
        private void m_SelectedContacts_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Fires on every add, remove or clear of the selected contacts.
            refreshCounters();
        }

        /// <summary>
        /// The m_InvitsEmails_CollectionChanged
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="NotifyCollectionChangedEventArgs"/></param>
        private void m_InvitsEmails_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Fires on every add, remove or clear of the invite emails.
            refreshCounters();
        }

        /// <summary>
        /// Gets or sets the SelectedContacts
        /// </summary>
        public ObservableCollection<UIContact> SelectedContacts
        {
            get
            {
                return m_SelectedContacts;
            }

            set
            {
                if (m_SelectedContacts == value)
                {
                    return;
                }
                m_SelectedContacts = value;
                RaisePropertyChanged(SelectedContactsPropertyName);
            }
        }

        /// <summary>
        /// Gets or sets the Groups
        /// </summary>
        public List<UsersGroup> Groups
        {
            get
            {
                return m_Groups;
            }

            set
            {
                if (m_Groups == value)
                {
                    return;
                }
                m_Groups = value;
                RaisePropertyChanged(GroupsPropertyName);
            }
        }

        /// <summary>
        /// The the m_GroupsViewModel_OnGroupsChanged
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="NotifyCollectionChangedEventArgs"/></param>
        private void m_GroupsViewModel_OnGroupsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Add, Remove and Move rebuild the content list; Replace and Reset leave it
            // unchanged until another event arrives.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                case NotifyCollectionChangedAction.Remove:
                case NotifyCollectionChangedAction.Move:
                    RefreshContentList();
                    break;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether ShowOffLine
        /// </summary>
        public bool ShowOffLine
        {
            get
            {
                return m_ShowOffLine;
            }

            set
            {
                if (m_ShowOffLine == value)
                {
                    return;
                }
                // The choice is saved to ModelSettings at once. refrefshView then reapplies
                // FilterContacts, which reads m_ShowOffLine to hide contacts whose presence is
                // OffLine.
                m_ShowOffLine = value;

                ModelSettings.Default.ShowOffLineContacts = m_ShowOffLine;
                refrefshView();
                RaisePropertyChanged(ShowOffLinePropertyName);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether ShowDemoConf
        /// </summary>
        public bool ShowDemoConf
        {
            get
            {
                return m_ShowDemoConf;
            }

            set
            {
                if (m_ShowDemoConf == value)
                {
                    return;
                }
                m_ShowDemoConf = value;

                // FilterContacts reads m_ShowDemoConf to hide UIDemoConferenceHistory items, so
                // the view is refreshed after saving.
                ModelSettings.Default.ShowDemoConf = m_ShowDemoConf;
                refrefshView();
                RaisePropertyChanged(ShowDemoConfPropertyName);
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether ExpandFavorites
        /// </summary>
        public bool ExpandFavorites
        {
            get
            {
                return m_ExpandFavorites;
            }

            set
            {
                if (m_ExpandFavorites == value)
                {
                    return;
                }
                m_ExpandFavorites = value;

                // The value is only saved and announced; the view is not refreshed, because
                // FilterContacts does not read this flag.
                ModelSettings.Default.ExpandFavorites = m_ExpandFavorites;
                RaisePropertyChanged(ExpandFavoritesPropertyName);
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether OnlineFirst
        /// </summary>
        public bool OnlineFirst
        {
            get
            {
                return m_OnlineFirst;
            }

            set
            {
                if (m_OnlineFirst == value)
                {
                    return;
                }
                m_OnlineFirst = value;

                // The flag is saved under the OnlineAtEnd setting. RefreshPriority is called
                // before refrefshView, so the refresh sees any reordering the contact manager has
                // made.
                ModelSettings.Default.OnlineAtEnd = m_OnlineFirst;

                m_contactManager.RefreshPriority(m_OnlineFirst);
                refrefshView();

                RaisePropertyChanged(OnlineAtEndPropertyName);
            }
        }

        /// <summary>
        /// The m_contactManager_OnContactOrderChanged
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void m_contactManager_OnContactOrderChanged(object sender, EventArgs e)
        {
            // The items themselves are unchanged, so a view refresh is enough.
            refrefshView();
        }

        /// <summary>
        /// The m_contactManager_OnContactListChanged
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void m_contactManager_OnContactListChanged(object sender, EventArgs e)
        {
            // Moves to the UI thread before rebuilding, so RefreshContentList and the refrefshView
            // call at its end both run there.
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                RefreshContentList();
            });
        }

        /// <summary>
        /// The FilterContacts
        /// </summary>
        /// <param name="item">The item<see cref="object"/></param>
        /// <returns>The <see cref="bool"/></returns>
        public bool FilterContacts(object item)
        {
            // Checks run in this order: null, demo conference items, non-contact rows, and then,
            // for contacts, group expansion, presence and search text. The first check that fails
            // hides the item.
            if (item == null)
            {
                return false;
            }

            // Demo conference items are hidden while ShowDemoConf is off; otherwise they continue
            // to the checks below.
            if (item is UIDemoConferenceHistory && !m_ShowDemoConf)
            {
                return false;
            }

            var obj = item as UIContact;

            if (obj == null)
            {
                // A row that is not a contact is read as an IContactListItemComparer. A group row
                // follows its group's DisplayHeader, and any other row follows whether its group
                // is expanded.
                var eg = item as IContactListItemComparer;

                if (eg is UsersGroup)
                {
                    return eg.Group.DisplayHeader;
                }

                return eg.Group.IsExpanded;
            }

            // Contacts without a group skip this check, and contacts in a collapsed group are
            // hidden.
            if (obj.Group != null && !obj.Group.IsExpanded)
            {
                return false;
            }

            // Offline contacts are hidden unless ShowOffLine is on; other presence states pass.
            if (!m_ShowOffLine && obj.Presence == PresenceState.OffLine)
            {
                return false;
            }

            // With an empty search string, every contact that got this far is shown.
            if (!m_FilterSearch)
            {
                return true;
            }

            // ContactStringFilter is already lowercase, so lowercasing the nick name gives a
            // case-insensitive substring match; for example, the filter "ann" matches "Joanna".
            // Contacts without a nick name are hidden while a search is active.
            return obj.NickName != null && obj.NickName.ToLower().Contains(ContactStringFilter);
        }

        /// <summary>
        /// Gets or sets the NickName
        /// </summary>
        public string NickName
        {
            get
            {
                return m_nickName;
            }

            set
            {
                if (m_nickName == value)
                {
                    return;
                }
                m_nickName = value;
                RaisePropertyChanged(NickNamePropertyName);
            }
        }

        /// <summary>
        /// Gets the InviteUsersCommand
        /// </summary>
        public RelayCommand<bool> InviteUsersCommand
        {
            get
            {
                // The command is created on first read and reused afterwards. It can execute only
                // while someone is pending and the limit of 7 has not been passed.
                return m_InviteUsersCommand
                    ?? (m_InviteUsersCommand = new RelayCommand<bool>(
                    (p) =>
                    {
                        // Only selected contacts whose CanInvite is set are sent. All typed emails
                        // are sent, copied by ToList into a new list before ClearSelection empties
                        // the collection.
                        List<UIContact> invite = new List<UIContact>();

                        foreach (var user in SelectedContacts)
                        {
                            if (user.CanInvite)
                            {
                                invite.Add(user);
                            }
                        }

                        // The bool parameter p is passed to InviteUsersMessage unchanged.
                        Messenger.Default.Send<InviteUsersMessage>(new InviteUsersMessage(invite, InvitsEmails.ToList(), p));
                        // Each of the two collection clears triggers refreshCounters, which brings
                        // CallCount back to 0 and so disables the command.
                        ClearSelection();
                    },
                    (p) => { return CallCount > 0 && !MaxUserReached; }));
            }
        }

        /// <summary>
        /// The ClearSelection
        /// </summary>
        private void ClearSelection()
        {
            // Each Clear raises a Reset change, so the counters are refreshed after each
            // collection is emptied.
            SelectedContacts.Clear();
            InvitsEmails.Clear();
        }

        /// <summary>
        /// Gets or sets the InvitsEmails
        /// </summary>
        public ObservableCollection<string> InvitsEmails
        {
            get
            {
                return m_InvitsEmails;
            }
            set
            {
                if (m_InvitsEmails == value)
                {
                    return;
                }
                m_InvitsEmails = value;
                // CallCount is computed from this collection, so its change is raised along with
                // the replacement.
                RaisePropertyChanged(InvitsEmailsPropertyName);
                RaisePropertyChanged(CallCountPropertyName);
            }
        }

        /// <summary>
        /// Gets the ClearSelectionCommand
        /// </summary>
        public RelayCommand ClearSelectionCommand
        {
            get
            {
                return m_ClearSelectionCommand
                    ?? (m_ClearSelectionCommand = new RelayCommand(
                    () =>
                    {
                        // Empties the selected contacts and the invite emails without sending
                        // anything.
                        ClearSelection();
                    }));
            }
        }

        /// <summary>
        /// Gets or sets the ContactStringFilter
        /// </summary>
        public string ContactStringFilter
        {
            get
            {
                return m_ContactStringFilter;
            }

            set
            {
                // The value is lowercased before it is compared and stored, so edits that only
                // change case do nothing; a null value throws on ToLower.
                var obj = value.ToLower();
                if (m_ContactStringFilter == obj)
                {
                    return;
                }
                m_ContactStringFilter = obj;

                // m_FilterSearch lets FilterContacts skip the text match while the search string
                // is empty.
                m_FilterSearch = !string.IsNullOrEmpty(obj);

                // Reapplies FilterContacts so the list narrows or widens as the user types.
                refrefshView();

                RaisePropertyChanged(ContactStringFilterPropertyName);
            }
        }

        /// <summary>
        /// Gets the Favorites
        /// </summary>
        public ObservableCollection<UIBaseFavorite> Favorites
        {
            get
            {
                // Holds at most maxItems valid favorites; updateFavorite replaces the whole
                // contents on the UI thread.
                return m_Favorites;
            }
        }
        #endregion
        #endregion
    }
}
