/*
 * Keeps the list of contact events that the contact event service reports and shows it to the view
 * as a CollectionViewSource that is sorted, grouped and filtered. A full load runs lazily on first
 * use and again after a network reconnect. It converts service events on loadDispatcher and swaps
 * them into m_Events on the UI thread. Added-event notifications are merged by key on the UI
 * thread, and each received invitation among them opens an accept/deny popup. After each queued
 * change to m_Events, the newest received events are marked unread according to the category's
 * Count, and the contacts list is refreshed. The constructor sets up the subscriptions and
 * RemoveEvent() takes them down.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Threading;
using Dalsavik.Presentation.Data;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Results;
using System.Windows.Data;
using Dalsavik.Presentation.Messages;
using Dalsavik.Presentation.Enums;
using log4net;
using Dalsavik.Presentation.Data.ContactsEvents;
using Dalsavik.Presentation.Messages.Contents;
using Dalsavik.IM.API;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.Presentation.Properties;
using Dalsavik.IM.Model.Domain;
using Dalsavik.Tools.Threading;
using System.Windows.Threading;
using System.Threading;
using Dalsavik.IM.Engine;
using System.Threading.Tasks;

namespace Dalsavik.Presentation.ViewModel
{
    public class ContactsEventsViewModel:LoadableViewModelBase
    {
        /// <summary>
        /// Background dispatcher taken from the ImageLoader. internalLoadEvents converts loaded
        /// events on it, so the UI thread only has to swap the finished list in.
        /// </summary>
        private CustomDispatcher loadDispatcher;
        private CollectionViewSource m_EventsView; 
        public const String FilterPropertyName = "Filter";
        public const String EventsPropertyName = "Events";


        /// <summary>
        /// The Filter setter always stores this lower-cased, so IsFilterAccepted gets a lower-case
        /// string. It starts empty, which keeps TextFilter false.
        /// </summary>
        private String m_Filter = "";

        /// <summary>
        /// Created on first read and then reused; it sorts newest first by Date and groups by
        /// Category. The view object never changes, so filter changes refresh it through UpdateView
        /// instead of replacing it.
        /// </summary>
        public CollectionViewSource Events
        {
            get
            {
                if (null == m_EventsView)
                {
                    CollectionViewSource ss = new CollectionViewSource();
                    ss.Source = m_Events;
                    ss.SortDescriptions.Add(new SortDescription("Date", ListSortDirection.Descending));
                    ss.GroupDescriptions.Add(new PropertyGroupDescription("Category"));
                    m_EventsView = ss;
                    // Hooked only once, because later reads return the cached instance.
                    m_EventsView.Filter += new FilterEventHandler(m_Events_Filter);
                }

                return m_EventsView;
            }
        }

        /// <summary>
        /// Marks one category's events as read or unread from its Count. Sorted newest first, the
        /// first Count events get Viewed false and the rest get true. Example: Count 2 with five
        /// events leaves the two newest unread and marks the other three viewed; Count 0 marks all
        /// of them viewed.
        /// </summary>
        internal void SetUnread(CustomGroup cat)
        {

            var toUnread = (from v in m_Events where v.Category==cat orderby v.Date descending select v).ToList();

            int i = 0;
            foreach (var el in toUnread)
            {
                el.Viewed =  i++ >= cat.Count;
            }
        }

        /// <summary>
        /// Received invitations are always hidden from this view, though they stay in m_Events and
        /// PendingInvitations reads them. With a text filter on, an event that IsFilterAccepted
        /// rejects is hidden, and an accepted one keeps Accepted at its default of true.
        /// </summary>
        private void m_Events_Filter(object sender, FilterEventArgs e)
        {
            IUIContactsEvent evt = e.Item as IUIContactsEvent;

            if (evt is UIReceivedContactEvent)
            {
                e.Accepted = false;
                return;
            }

            if (TextFilter == true)
            {
                if (evt.IsFilterAccepted(m_Filter) == false)
                    e.Accepted = false;
            }
            else
            {
                e.Accepted = true;
            }
        }

        Boolean filtering;
        Boolean Filtering
        {
            get
            {
                return filtering;
            }
            set
            {
                if (filtering == value)
                {
                    return;
                }
                filtering = value;
            }
        }

        /// <summary>
        /// A new value is lower-cased, turns TextFilter on for any non-blank text and refreshes the
        /// view. Equality is checked before lower-casing, so setting "Ab" while "ab" is stored
        /// still refreshes and raises PropertyChanged.
        /// </summary>
        public String Filter
        {
            get
            {
                return m_Filter;
            }
            set
            {
                if (m_Filter == value)
                {
                    return;
                }


                m_Filter = value.ToLower();
                // Whitespace-only text such as "  " is stored but counts as no filter, so every
                // event that is not an invitation stays visible.
                TextFilter = String.IsNullOrWhiteSpace(m_Filter) == false;

                CheckFilter();
                RaisePropertyChanged(FilterPropertyName);
            }
        }

        public const String TextFilterPropertyName = "TextFilter";
        private Boolean m_TextFilter = false;
        public Boolean TextFilter
        {
            get
            {
                return m_TextFilter;
            }
            set
            {
                if (m_TextFilter == value)
                {
                    return;
                }

                m_TextFilter = value;
                RaisePropertyChanged(TextFilterPropertyName);

            }
        }

    

        private void CheckFilter()
        {
            Filtering = TextFilter;
            UpdateView();
        }

        /// <summary>
        /// Refresh runs m_Events_Filter again over every item. It is queued to the UI thread
        /// because internalLoadEvents reaches here from the loadDispatcher thread.
        /// </summary>
        private void UpdateView()
        {
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                // View can be null, so the refresh is skipped in that case.
                if (Events.View != null) Events.View.Refresh();
            }); 
        }

        private IContactEventService m_ContactEventService;

        /// <summary>
        /// Subscribes to added-event notifications and core state messages; RemoveEvent() is the
        /// matching teardown.
        /// </summary>
        public ContactsEventsViewModel(IContactEventService contactEventService)
        {
            m_ContactEventService = contactEventService;
            loadDispatcher = ViewModelLocator.Instance.ImageLoader.LoadDispatcher;

            m_ContactEventService.OnContactEventsAdded+= new EventHandler<Dalsavik.IM.Model.Notifications.NotificationEventArgs<Dalsavik.IM.Model.Notifications.ContactEventNotification>>(m_EventService_OnEventsAdded);
            CoreStateMessage.Register(this, CoreStateChanged);
        }

        private ObservableCollection<IUIContactsEvent> m_Events = new ObservableCollection<IUIContactsEvent>();

        protected override void RemoveEvent()
        {
            // Removing a newly created delegate works because delegates compare equal when they
            // share target and method.
            m_ContactEventService.OnContactEventsAdded -= new EventHandler<Dalsavik.IM.Model.Notifications.NotificationEventArgs<Dalsavik.IM.Model.Notifications.ContactEventNotification>>(m_EventService_OnEventsAdded);

            CoreStateMessage.UnRegister(this);
        }

        /// <summary>
        /// The query runs against m_Events each time it is enumerated and yields received events
        /// whose State is Invited.
        /// </summary>
        internal IEnumerable<IUIContactsEvent> PendingInvitations
        {
            get
            {
                return (from e in m_Events where e is UIReceivedContactEvent select (UIReceivedContactEvent)e)
                    .Where(e => e.State == ContactStatusEvent.Invited);
            }
        }

        /// <summary>
        /// A reconnect reloads the whole list, which replaces anything merged from notifications in
        /// the meantime.
        /// </summary>
        void CoreStateChanged(CoreStateMessage msg)
        {
            if (msg.State == CoreState.NetworkReconnected)
            {
                internalLoadEvents();
            }
        }
        #region LazyLoading

        /// <summary>
        /// _loaded is set right after Load returns, so every later call does nothing.
        /// </summary>
        public void LazyLoading()
        {
            if (_loaded == false)
            {
                Load();
                _loaded = true;
            }
        }

        #endregion

        #region Invitation
        /// <summary>
        /// Merges the notified events into the list, then shows an accept/deny popup for each
        /// received invitation among them. AddEvents returns before its UI-thread merge is sure to
        /// have run. IM errors are logged at Info and others at Error; neither is rethrown.
        /// </summary>
        void m_EventService_OnEventsAdded(object sender, Dalsavik.IM.Model.Notifications.NotificationEventArgs<Dalsavik.IM.Model.Notifications.ContactEventNotification> evt)
        {
            try
            {
                var convertedEvents = AddEvents(evt.Notification.Events);

                var invitations = from e in convertedEvents where e is UIReceivedContactEvent select (UIReceivedContactEvent)e;
          
          
                foreach (var inv in invitations)
                {
                    ShowInvitationPopup(inv);
                }
            }
            catch (IMException imEx)
            {
                _log.Info("OnEventAdded failed", imEx);
            }
            catch (Exception ex)
            {
                _log.Error("OnEventAdded failed", ex);
            }
        }

        /// <summary>
        /// The dialog's Result callback maps Accept to Accept() and Deny to Decline(). Any other
        /// action leaves the invitation as it is, and failures inside the callback are logged, not
        /// rethrown.
        /// </summary>
        private void ShowInvitationPopup(UIReceivedContactEvent recivedEvent)
        {
            DialogActionsMessage dam1 = DialogActionsMessage.AcceptDeny;
            dam1.Result = new Action<DialogActions>(res =>
                {
                    try
                    {
                        if (res == DialogActions.Accept)
                        {
                            recivedEvent.Accept();
                        }
                        else if (res == DialogActions.Deny)
                        {
                            recivedEvent.Decline();
                        }

                    }
                    catch (IMException imEx)
                    {
                        _log.Info("OnSubscriptionReceived failed", imEx);
                    }
                    catch (Exception ex)
                    {
                        _log.Error("OnSubscriptionReceived failed", ex);
                    }
                });

            UIContactsListMessage evtMsg = new UIContactsListMessage()
            {
                MessageAction = dam1,
                Content = new UIContactMessageContent(recivedEvent.Contact, UIContactMessageContent.ContactEvent.ReciveInvitation)
            };

            evtMsg.ShowMessage();
        }
        #endregion

        #region Load events

        /// <summary>
        /// The token is not passed on, so it cannot cancel a load that is already running.
        /// </summary>
        protected override void LoadTask(CancellationToken token)
        {
            internalLoadEvents();
        }

        private bool _loaded = false;

        /// <summary>
        /// Full reload. It sets LoadInProgress, calls WaitForContactLoaded on the ContactManager
        /// and then requests all events. In the callback, conversion runs on loadDispatcher and the
        /// clear-and-refill runs on the UI thread, so the list is never shown partly converted.
        /// </summary>
        private void internalLoadEvents()
        {
            LoadInProgress = true;
            ViewModelLocator.Instance.ContactManager.WaitForContactLoaded();
            m_ContactEventService.LoadContactsEvents((result) =>
            {
                try
                {
                    var eventsToLoad = result.Result.Events;
                    loadDispatcher.BeginInvoke(() =>
                    {
                        var res = eventsToLoad.Select(x => UIContactsEventsFactory.CreateFrom(x, this)).ToList();

                        DispatcherHelper.CheckBeginInvokeOnUI(() =>
                        {
                            // Clearing and refilling replaces everything, including events merged
                            // from notifications since the request.
                            m_Events.Clear();

                            foreach (var ev in res)
                            {
                                m_Events.Add(ev);
                            }

                            updateUnread();

                            ViewModelLocator.Instance.Contacts.RefreshContentList();
                        });
                        
                        // Runs on loadDispatcher after the UI work is queued; UpdateView marshals
                        // the refresh back to the UI thread.
                        CheckFilter();
                        LoadInProgress = false;
                    }, DispatcherPriority.Normal);

                    // Forces the received group open while the badge counts any received
                    // invitations; CommitView resets it.
                    EventCategory.Recived.IsExpandedForced = ViewModelLocator.Instance.Badges.InvitationsRecived > 0;

                }
                catch (IMException imEx)
                {
                    _log.Info("LoadEvents failed", imEx);
                    // Both catch blocks reset LoadInProgress, which the success path clears on
                    // loadDispatcher.
                    LoadInProgress = false;
                }
                catch (Exception ex)
                {
                    _log.Error("LoadEvents failed", ex);
                    LoadInProgress = false;
                }
            });

            // These lines run as soon as the request is issued, not when its callback finishes.
            // They restore the states that SaveConfiguration stored.
            EventCategory.Recived.IsUserExpanded = GroupsSettings.Default.ExpandInvitationRecived;
            EventCategory.Sent.IsUserExpanded = GroupsSettings.Default.ExpandInvitationSent;
        }




        #endregion

        #region Loading In Progress

        public const String LoadingInProgressPropertyName = "LoadInProgress";

        private Boolean m_LoadingInProgress=false;

        /// <summary>
        /// The setter is internal. internalLoadEvents sets it true, and it goes false when
        /// conversion finishes or a failure is caught.
        /// </summary>
        public Boolean LoadInProgress
        {
            get
            {
                return m_LoadingInProgress;
            }
            internal set
            {
                if (m_LoadingInProgress == value)
                {
                    return;
                }

                m_LoadingInProgress = value;
                RaisePropertyChanged(LoadingInProgressPropertyName);
            }
        }
        #endregion




        /// <summary>
        /// Converts one event and, on the UI thread, replaces any existing event whose Id equals
        /// evt.Key before adding the new one. A null conversion adds nothing and is returned as
        /// null. SingleOrDefault throws if two existing events share that Id, so the list is
        /// expected to hold at most one event per key.
        /// </summary>
        private IUIContactsEvent AddEvent(IEvent evt)
        {

            IUIContactsEvent uiEvt = UIContactsEventsFactory.CreateFrom(evt, this);
            if (uiEvt != null)
            {
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                    {
                        var previous = m_Events.SingleOrDefault(e => e.Id == evt.Key);
                        if (previous != null) m_Events.Remove(previous);

                        m_Events.Add(uiEvt);

                        updateUnread();
                        ViewModelLocator.Instance.Contacts.RefreshContentList();
                    }); 
            
            }
            return uiEvt;
        }

        /// <summary>
        /// Batch form of AddEvent. Null conversions are dropped, but keys are taken from every
        /// incoming event, so an old event is removed even when its new version does not convert.
        /// Example: keys A and B arrive and B converts to null; old A and old B are removed and
        /// only the new A is added.
        /// </summary>
        private IEnumerable<IUIContactsEvent> AddEvents(IEnumerable<IEvent> evts)
        {
            var uiEvts = evts.Select(e => UIContactsEventsFactory.CreateFrom(e, this)).Where(ui => ui != null).ToList();
            if (uiEvts != null)
            {

                var newsIds = evts.Select(e => e.Key).ToList();
                // Matched on the UI thread, together with the removal itself.

                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    var toRemove = m_Events.Where(e => newsIds.Contains(e.Id)).ToList();
                    foreach (var old in toRemove)
                    {
                        m_Events.Remove(old);
                    }

                    foreach (var u in uiEvts)
                    {
                        m_Events.Add(u);
                    }

                    updateUnread();
                    ViewModelLocator.Instance.Contacts.RefreshContentList();
                });
            }
            // Returned at once; the merge into m_Events may still be waiting on the UI thread.
            return uiEvts;
        }

        /// <summary>
        /// Only removing a received event refreshes the contacts list.
        /// </summary>
        internal void RemoveEvent(IUIContactsEvent evt)
        {
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                m_Events.Remove(evt);
                if (evt is UIReceivedContactEvent) ViewModelLocator.Instance.Contacts.RefreshContentList();
            });
        }

        /// <summary>
        /// Asks the service to clear read events only when the received-invitation badge is above
        /// zero, and the completion callback does nothing. The forced expansion set during a load
        /// is always lifted.
        /// </summary>
        public void CommitView()
        {
            if (ViewModelLocator.Instance.Badges.InvitationsRecived > 0)
                m_ContactEventService.ClearReadEvents((e) =>
                    {
                    });

            EventCategory.Recived.IsExpandedForced = false;
        }

        /// <summary>
        /// Saves the user's expansion choices, which internalLoadEvents reads back on the next
        /// load.
        /// </summary>
        public override void SaveConfiguration()
        {
            GroupsSettings.Default.ExpandInvitationRecived = EventCategory.Recived.IsUserExpanded;
            GroupsSettings.Default.ExpandInvitationSent = EventCategory.Sent.IsUserExpanded;
        }


        private Boolean m_HasActiveEvent;
        public const String HasActiveEventPropertyName = "HasActiveEvent";

        public Boolean HasActiveEvent
        {
            get
            {
                return m_HasActiveEvent;
            }
            set
            {
                if (m_HasActiveEvent == value)
                {
                    return;
                }

                m_HasActiveEvent = value;
                RaisePropertyChanged(HasActiveEventPropertyName);
            }
        }

        private RelayCommand m_ClearCommand;

        /// <summary>
        /// Created on first read; it removes every event marked Deprecated. It edits m_Events
        /// directly rather than through CheckBeginInvokeOnUI, so it relies on being run on the UI
        /// thread.
        /// </summary>
        public RelayCommand ClearCommand
        {
            get
            {
                return m_ClearCommand
                    ?? (m_ClearCommand = new RelayCommand(
                                          () => 
                                              {
                                                  // ToList takes a snapshot of the matches, so
                                                  // removing them does not change the sequence being
                                                  // enumerated.
                                                  var toRemove = (from e in m_Events
                                                                  where e.Deprecated
                                                                  select e).ToList();
                                                  
                                                  foreach (var old in toRemove)
                                                  {
                                                      m_Events.Remove(old);
                                                  }
                                              }));
            }
        }

        /// <summary>
        /// Runs SetUnread on the calling thread, which is the UI thread, so m_Events is not
        /// changed while it is enumerated.
        /// </summary>
        private void updateUnread()
        {
            SetUnread(EventCategory.Recived);
        }

        private static readonly ILog _log = LogManager.GetLogger(typeof(ContactsEventsViewModel));
    }
}
