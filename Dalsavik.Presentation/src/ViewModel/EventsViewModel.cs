/*
 * Keeps a UI-bound list of events in step with an event service. It loads pages of older events on
 * demand and applies the service's add, delete and update notifications. Collection changes are
 * dispatched to the UI thread and guarded by _lockEvents. Paging is anchored on the oldest loaded
 * server event and stops once a page comes back short, at which point fixed help entries are
 * appended. LoadTask clears the list and restarts paging from the beginning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.Presentation.Data;
using Dalsavik.Presentation.Data.Events;
using Dalsavik.Presentation.Tools;
using Dalsavik.IM.API;
using Dalsavik.IM.Model.Notifications;
using Castle.Core.Internal;
using Dalsavik.IM.Model.Results;
using GalaSoft.MvvmLight.Command;
using System.Threading;
using GalaSoft.MvvmLight.Threading;
using Dalsavik.IM.Model.Domain.Events;
using System.Collections.ObjectModel;
using System.Windows.Data;
using System.ComponentModel;
using GalaSoft.MvvmLight;
using Dalsavik.IM.Model;

namespace Dalsavik.Presentation.ViewModel
{
    public class EventsViewModel : LoadableViewModelBase
    {
        /// <summary>
        /// This collection backs the Events view. Adds, removes and clears are marshalled to the UI
        /// thread, and the handlers also hold _lockEvents while changing it.
        /// </summary>
        private ObservableCollection<UIEvent> m_Events = new ObservableCollection<UIEvent>();
        private IEventService m_eventService;
        private CollectionViewSource m_EventsView;
        /// <summary>
        /// Becomes true once a page holds fewer than 20 events, and then blocks AddResults. Only
        /// LoadTask sets it back to false.
        /// </summary>
        private bool endReached = false;

        private object _lockEvents = new object();
        private static log4net.ILog _log = log4net.LogManager.GetLogger(typeof(EventsViewModel));
        /// <summary>
        /// The view is created on first access and sorts by TimeStamp, newest first, so the order
        /// in which events are appended to m_Events does not affect what is displayed.
        /// </summary>
        public CollectionViewSource Events
        {
            get
            {
                if (null == m_EventsView)
                {
                    CollectionViewSource res = new CollectionViewSource();
                    res.Source = m_Events;
                    res.SortDescriptions.Add(new SortDescription("TimeStamp", ListSortDirection.Descending));
                    m_EventsView = res;
                }
                return m_EventsView;
            }
        }

        public EventsViewModel(IEventService eventService)
        {
            m_eventService = eventService;

            m_eventService.OnEventsAdded += new EventHandler<NotificationEventArgs<EventNotification>>(m_eventService_OnEventsAdded);
            m_eventService.OnEventsDeleted += new EventHandler<NotificationEventArgs<IdsNotification>>(m_eventService_OnEventsDeleted);
            m_eventService.OnEventsUpdated += new EventHandler<NotificationEventArgs<EventNotification>>(m_eventService_OnEventsUpdated);

            // Handlers are attached before Load is called, so notifications raised during the
            // first load are not missed.
            Load();
        }

        /// <summary>
        /// Unsubscribing with new delegate instances works because delegates compare equal when
        /// their target and method match.
        /// </summary>
        protected override void RemoveEvent()
        {
            m_eventService.OnEventsAdded -= new EventHandler<NotificationEventArgs<EventNotification>>(m_eventService_OnEventsAdded);
            m_eventService.OnEventsDeleted -= new EventHandler<NotificationEventArgs<IdsNotification>>(m_eventService_OnEventsDeleted);
            m_eventService.OnEventsUpdated -= new EventHandler<NotificationEventArgs<EventNotification>>(m_eventService_OnEventsUpdated);
        }

        /// <summary>
        /// Only events already in the list are updated, in place and without going through the
        /// dispatcher. Each event has its own try block, so a failure such as SingleOrDefault
        /// finding two items with the same Id is logged and the remaining events are still
        /// processed.
        /// </summary>
        private void m_eventService_OnEventsUpdated(object sender, NotificationEventArgs<EventNotification> evt)
        {
            var events = evt.Notification.Events;

            lock (_lockEvents)
                foreach (var ev in events)
                {
                    try
                    {
                        var uies = m_Events.Where(e => e.Id == ev.Id);
                        var uie = uies.SingleOrDefault();
                        if (uie != null)
                        {
                            uie.Update(ev);
                        }
                    }
                    catch (Exception e)
                    {
                        _log.ErrorFormat("m_eventService_OnEventsUpdated", e);
                    }
                }
        }

        private void m_eventService_OnEventsDeleted(object sender, NotificationEventArgs<IdsNotification> e)
        {
            var evts = e.Notification.Ids;

            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                List<UIEvent> res;
                lock (_lockEvents)
                {
                    // ToList copies the matches first, so removing them does not change the
                    // collection while it is being enumerated.
                    res = m_Events.Where(ev => evts.Contains(ev.Id)).ToList();
                    if (res.Any())
                    {
                        res.ForEach(evt => m_Events.Remove(evt));
                    }
                }
            });
        }

        private void m_eventService_OnEventsAdded(object sender, NotificationEventArgs<EventNotification> e)
        {
            try
            {
                var evts = e.Notification.Events;
                CreateAndAddEvts(evts);
            }
            catch(Exception ex)
            {
                _log.Error("Can add events", ex);
            }
        }

        private void CreateAndAddEvts(IEnumerable<IEvent> evts)
        {
            // Select is deferred, so UIEventsFactory.Create only runs when the dispatched callback
            // enumerates uiEvts on the UI thread, inside the lock.
            var uiEvts = evts.Select(UIEventsFactory.Create);
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                lock (_lockEvents)
                    uiEvts.ForEach(evt => m_Events.Add(evt));
            });
        }

        /// <summary>
        /// The clear is dispatched to the UI thread, and this method waits up to two seconds for it
        /// to finish. AddResults then sees an empty list and uses a null anchor. If the wait times
        /// out, WaitOne returns false and loading continues anyway.
        /// </summary>
        protected override void LoadTask(CancellationToken token)
        {
            LoadInProgress = true;

            var handle = new EventWaitHandle(false, EventResetMode.ManualReset);
            DispatcherHelper.CheckBeginInvokeOnUI(new Action(() =>
            {
                m_Events.Clear();
                handle.Set();
            }));

            endReached = false;
            handle.WaitOne(2000);
            AddResults();
        }

        /// <summary>
        /// Adds four fixed help entries on the UI thread. AddResults calls this only when a short
        /// page sets endReached.
        /// </summary>
        private void CreateHelp()
        {
            List<UIEvent> helpItems = new List<UIEvent>();
            helpItems.Add(new UIHelpUpdateProfileEvent());
            helpItems.Add(new UIHelpScheduleEvent());
            helpItems.Add(new UIHelpNewCallEvent());
            helpItems.Add(new UIHelpDemoEvent());

            GalaSoft.MvvmLight.Threading.DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    helpItems.ForEach(e =>
                    {
                        m_Events.Add(e);
                    });
                });
        }

        /// <summary>
        /// The result callback is empty, so the outcome of marking events read is ignored here.
        /// </summary>
        public void ReadEvents(IEnumerable<UIEvent> evts)
        {
            var ids = evts.Select(e => e.Id).ToList();
            m_eventService.ReadEvents(ids, res => { });
        }

        public void ReadEvents(UIEvent evt)
        {
            ReadEvents(new List<UIEvent>() { evt });
        }

        public void AddResults()
        {
            if (endReached)
            {
                return;
            }

            LoadInProgress = true;
                        
            IEvent lastEvent = null;
            // The anchor is the server event with the oldest TimeStamp, whatever order the
            // events were added in.
            var serverEvents = m_Events.OfType<UIServerEvent>().ToList();
            if (serverEvents.Any())
            {                
                // OrderByDescending followed by Last picks the minimum TimeStamp. For example,
                // server events at 10:00, 08:00 and 09:00 give the 08:00 event as the anchor.
                lastEvent = serverEvents.OrderByDescending(e => e.TimeStamp).Last().Event;
            }

            m_eventService.LoadEvents(lastEvent, res => {
                try
                {
                    var evts = res.Result.Events;
                    var uiEvts = evts.Select(UIEventsFactory.Create).ToList();
                    GalaSoft.MvvmLight.Threading.DispatcherHelper.CheckBeginInvokeOnUI(() =>
                    {
                        lock (_lockEvents)
                            uiEvts.ForEach(e => m_Events.Add(e));
                    });

                    // A page of fewer than 20 events is treated as the last one. For example, if
                    // 12 events come back, endReached becomes true, the help entries are appended
                    // once, and later LoadMoreCommand calls do nothing.
                    if (uiEvts.Count < 20)
                    {
                        endReached = true;
                        CreateHelp();
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("Can load events", ex);
                }
                finally
                {
                    // LoadInProgress is cleared whether or not the page loaded successfully. This
                    // happens on the callback's thread, before the dispatched adds may have run.
                    LoadInProgress = false;
                }
            });
        }

        private RelayCommand m_LoadMoreCommand;

        public RelayCommand LoadMoreCommand
        {
            get
            {
                if(null == m_LoadMoreCommand)
                {
                    // The command has no CanExecute check, so repeated invocations rely on the
                    // endReached guard inside AddResults.
                    m_LoadMoreCommand = new RelayCommand(() => AddResults());
                }
                return m_LoadMoreCommand;
            }
        }

        /// <summary>
        /// The <see cref="LoadInProgress" /> property's name.
        /// </summary>
        public const string LoadInProgressPropertyName = "LoadInProgress";

        private bool m_LoadInProgress = false;

        /// <summary>
        /// Sets and gets the LoadInProgress property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public bool LoadInProgress
        {
            get
            {
                return m_LoadInProgress;
            }

            // PropertyChanged is raised only when the value actually changes.
            set
            {
                if (m_LoadInProgress == value)
                {
                    return;
                }

                m_LoadInProgress = value;
                RaisePropertyChanged(LoadInProgressPropertyName);
            }
        }
    }
}
