/*
 * View models for a meeting's event history and chat. UIMeeting wraps a domain meeting and tracks
 * its last event, conference state and unread flag, and offers commands to call the meeting and
 * mark it read. UIMeetingDetails pages the meeting's events into a list and exposes a WPF view
 * over it that is sorted by time, grouped by day and filtered. Events pushed by the meeting are
 * appended to the same list and forwarded through its own event. UIMeetingEvent copies a domain
 * event into UI form: ToUI maps its type and the contact manager resolves its contact. View
 * refreshes are always posted to the UI thread.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Threading;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using System.Collections.Concurrent;
using System.Windows;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Domain.Meetings;

namespace Dalsavik.Presentation.Data.Meetings
{
    /// <summary>
    /// Carries only the newly pushed events, not the whole history.
    /// </summary>
    public class UIMeetingEventsArgs : EventArgs
    {
        public IEnumerable<UIMeetingEvent> Events { get; private set; }
        public UIMeetingEventsArgs(IEnumerable<UIMeetingEvent> evts) : base()
        {
            Events = evts;
        }
    }

    public class UIMeetingDetails : ObservableObject, IDisposable
    {
        public event EventHandler<UIMeetingEventsArgs> OnMeetingEventsAdded;

        public ICollectionView Events
        {
            get
            {
                return m_lcv;
            }
        }


        /// <summary>
        /// The handler is subscribed before the first page is requested, so events pushed during
        /// the initial load are appended too. The view is built later on the UI thread, so m_lcv
        /// can be null at first; handlers skip the refresh while it is null, and the view reads the
        /// whole list once it is created.
        /// </summary>
        public UIMeetingDetails(UIMeeting meeting)
        {

            Meeting = meeting;
            Meeting.Infos.OnMeetingEventsAdded += Infos_OnMeetingEventsAdded;
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                // For a List source WPF returns a ListCollectionView, which is what this cast
                // relies on.
                m_lcv = (System.Windows.Data.ListCollectionView)CollectionViewSource.GetDefaultView(m_Events);
                m_lcv.SortDescriptions.Add(new SortDescription("TimeStamp", ListSortDirection.Ascending));
                // Groups by the date part of TimeStamp, giving one group per calendar day.
                var groupDescription = new PropertyGroupDescription("TimeStamp.Date");
                m_lcv.GroupDescriptions.Add(groupDescription);
                // The filter acts only on the view; m_Events still holds every event.
                m_lcv.Filter = new Predicate<object>(FilterChat);
            });
            LoadNext(true);
        }

        /// <summary>
        /// This list only grows by appending, so arrival order does not matter; the view's sort
        /// orders it.
        /// </summary>
        List<UIMeetingEvent> m_Events = new List<UIMeetingEvent>();
        private static ILog _log = LogManager.GetLogger(typeof(UIMeetingDetails));

        // hide call updates from chat view
        public bool FilterChat(object item)
        {
            // Rejects meeting-created, conference-started, join and leave events; messages,
            // attended, missed and all other types stay visible.
            var mEvent = (item as UIMeetingEvent);
            if (mEvent.Type == UIMeetingType.MeetingCeated || mEvent.Type == UIMeetingType.ConferenceStarted || mEvent.Type == UIMeetingType.UserConferenceJoin || mEvent.Type == UIMeetingType.UserConferenceLeft)
            { // remove conference events
                return false;
            }
            return true;
        }

        void Infos_OnMeetingEventsAdded(object sender, Dalsavik.IM.Model.Notifications.NotificationEventArgs<Dalsavik.IM.Model.Notifications.MeetingEventsNotification> e)
        {
            // The projection is materialized once, so handlers receive the same UIMeetingEvent
            // instances that are stored in m_Events.
            var l = e.Notification.Events.Select(ev => new UIMeetingEvent(ev, Meeting)).ToList();
            m_Events.AddRange(l);

            if (m_lcv != null)
            {
                // The refresh is posted because this handler may run on a non-UI thread.
                DispatcherHelper.CheckBeginInvokeOnUI(m_lcv.Refresh);// Reset
            }

            // Subscribers are notified after the list has grown, though the posted refresh may not
            // have run yet.
            if (OnMeetingEventsAdded != null)
            {
                OnMeetingEventsAdded(this, new UIMeetingEventsArgs(l));
            }
        }

        ListCollectionView m_lcv;

        public const string LoadInProgressPropertyName = "LoadInProgress";

        private bool m_LoadInProgress = false;
        public bool LoadInProgress
        {
            get
            {
                return m_LoadInProgress;
            }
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

        /// <summary>
        /// Once set, this flag stays true for the life of this object, and further paging stops.
        /// </summary>
        bool atEnd = false;
        internal void LoadNext(bool reset = false)
        {
            // Calls made while a request is pending are dropped, not queued.
            if (atEnd || LoadInProgress)
            {
                return;
            }

            LoadInProgress = true;
            // reset is passed to the domain loader; only the constructor passes true.
            Meeting.Infos.LoadDetails(reset, res =>
            {

                try
                {
                    var loadedMsg = res.Result.Events.Select(e => new UIMeetingEvent(e, Meeting));

                    // Pages are taken to hold 20 events: a page of 20 keeps paging on, while 19 or
                    // fewer marks the end. A final page of exactly 20 therefore needs one more,
                    // empty, request before atEnd is set.
                    if (loadedMsg.Count() < 20)
                    {
                        atEnd = true;
                    }

                        m_Events.AddRange(loadedMsg);

                    if (m_lcv != null)
                    {
                        DispatcherHelper.CheckBeginInvokeOnUI(m_lcv.Refresh);// Reset
                    }
                }
                catch (Exception ex)
                {
                    // A failure leaves atEnd unchanged, so a later LoadMore can try the page
                    // again.
                    _log.Error("LoadNext failed", ex);
                }
                finally
                {
                    // The flag is cleared in finally so that one failed page does not block
                    // further loads.
                    LoadInProgress = false;
                }
            });

        }

        public const string MeetingPropertyName = "Meeting";

        private UIMeeting m_Meeting = null;
        public UIMeeting Meeting
        {
            get
            {
                return m_Meeting;
            }
            private set
            {
                if (m_Meeting == value)
                {
                    return;
                }

                m_Meeting = value;
                RaisePropertyChanged(MeetingPropertyName);
            }
        }

        private GalaSoft.MvvmLight.Command.RelayCommand m_LoadMoreCommand;
        public GalaSoft.MvvmLight.Command.RelayCommand LoadMoreCommand
        {
            get
            {
                // The command has no CanExecute; LoadNext's own guard drops repeated clicks.
                return m_LoadMoreCommand
                    ?? (m_LoadMoreCommand = new GalaSoft.MvvmLight.Command.RelayCommand(
                    () =>
                    {
                        LoadNext();
                    }));
            }
        }

        /// <summary>
        /// Detaches from the domain meeting, clears each event's meeting reference and empties the
        /// list; the view object itself is left as is.
        /// </summary>
        public void Dispose()
        {
            if (Meeting != null)
            {
                Meeting.Infos.OnMeetingEventsAdded -= Infos_OnMeetingEventsAdded;
            }

            foreach (var e in m_Events)
                e.Dispose();

            m_Events.Clear();
        }

        #region text box message for outbound

        public const string MessagePropertyName = "Message";

        private string m_Message = null;

        public string Message
        {
            get
            {
                return m_Message;
            }
            set
            {
                if (m_Message == value)
                {
                    return;
                }

                m_Message = value;
                // SendMessage's CanExecute depends on Message, so the command is told to re-query.
                SendMessage.RaiseCanExecuteChanged();
                RaisePropertyChanged(MessagePropertyName);
            }
        }

        private GalaSoft.MvvmLight.Command.RelayCommand m_SendMessage;
        public GalaSoft.MvvmLight.Command.RelayCommand SendMessage
        {
            get
            {
                return m_SendMessage
                    ?? (m_SendMessage = new GalaSoft.MvvmLight.Command.RelayCommand(
                    () =>
                    {
                        // The send callback is ignored, so a failed send is not reported here, and
                        // the box is cleared whatever the outcome.
                        Meeting.Infos.SendMessage(Message.Trim(), (e) => { });
                        Message = "";
                    },
                    () =>
                    {
                        // Empty or whitespace-only text cannot be sent.
                        return !string.IsNullOrWhiteSpace(Message);
                    }));
            }
        }

        #endregion




        #region Notifications

        private GalaSoft.MvvmLight.Command.RelayCommand<bool> m_SendNotificationsCommand;

        /// <summary>
        /// Gets the SendNotificationsCommand.
        /// </summary>
        public GalaSoft.MvvmLight.Command.RelayCommand<bool> SendNotificationsCommand
        {
            get
            {
                return m_SendNotificationsCommand
                    ?? (m_SendNotificationsCommand = new GalaSoft.MvvmLight.Command.RelayCommand<bool>(
                    p =>
                    {
                        // Toggles whether UIMeeting posts new-chat notifications.
                        Meeting.SendUpdates=p;
                    }));
            }
        }

        #endregion
    }



    internal static class MeetingEventTypeExtensions
    {
        /// <summary>
        /// Each domain type maps to one UI type. Any value not listed throws, which makes the
        /// UIMeetingEvent constructor fail; inside LoadNext that failure is caught and logged.
        /// </summary>
        public static UIMeetingType ToUI(this MeetingEventType type)
        {
            switch (type)
            {
                case MeetingEventType.CONFERENCE_STARTED:
                    return UIMeetingType.ConferenceStarted;
                case MeetingEventType.USER_CONFERENCE_JOIN:
                    return UIMeetingType.UserConferenceJoin;
                case MeetingEventType.USER_CONFERENCE_LEFT:
                    return UIMeetingType.UserConferenceLeft;
                case MeetingEventType.CONFERENCE_ATTENDED:
                    return UIMeetingType.ConferenceAttended;
                case MeetingEventType.CONFERENCE_MISSED:
                    return UIMeetingType.ConferenceMissed;
                case MeetingEventType.CONFERENCE_CANCELED:
                    return UIMeetingType.ConferenceCanceled;
                case MeetingEventType.MESSAGE_SENT:
                    return UIMeetingType.MessageSent;
                case MeetingEventType.MESSAGE_RECEIVED:
                    return UIMeetingType.MessageReceived;
                case MeetingEventType.MEETING_CREATED:
                    return UIMeetingType.MeetingCeated;
                case MeetingEventType.USER_MEETING_JOIN:
                    return UIMeetingType.UserMeetingJoin;
                case MeetingEventType.SCHEDULED_MEET_CANCELLED:
                    return UIMeetingType.ScheduledMeetCancelled;
                case MeetingEventType.SCHEDULED_MEET_CREATED:
                    return UIMeetingType.ScheduledMeetCreated;
                case MeetingEventType.SCHEDULED_MEET_UPDATED:
                    return UIMeetingType.ScheduledMeetUpdated;
                case MeetingEventType.NEW_CONTACT:
                    return UIMeetingType.NewContact;
                default:
                    throw new Exception("Missing MeetingEventType type");
            }
        }
    }

    public class UIMeeting : ObservableObject, IDisposable
    {

        private Dalsavik.IM.Model.Domain.Meetings.IMeeting m_meeting;

        public UIMeeting(IMeeting meeting)
        {
            // Chat notifications are on by default.
            SendUpdates = true;
            m_meeting = meeting;
            m_meeting.OnReadUpdated += m_meeting_OnReadUpdated;
            Id = m_meeting.Id;
            // Update sets LastEvent, whose setter already runs updateRead; the explicit call also
            // covers a meeting that has no last event.
            Update();
            updateRead();
        }

        void m_meeting_OnReadUpdated(object sender, EventArgs e)
        {
            updateRead();
        }

        private void updateRead()
        {
            // The meeting is unread when the last event is strictly later than LastRead. Example:
            // event at 10:00:01 and LastRead at 10:00:00 gives true, equal times give false, and
            // no last event gives false.
            NotReaded = LastEvent != null && (LastEvent.TimeStamp - m_meeting.LastRead).TotalMilliseconds > 0;
        }

        public ContactsCollection Contacts { get { return m_Contacts; } }
        ContactsCollection m_Contacts = new ContactsCollection();

        public Guid Id
        {
            get;
            private set;
        }

        internal IMeeting Infos
        {
            get
            {
                return m_meeting;
            }
        }

        internal bool SendUpdates
        {
            get;
            set;
        }

        internal void Update(bool sendUpdate = false)
        {
            // LastEvent is replaced only when the ID changes, so repeated Updates for the same
            // event keep the same instance and send no second notification.
            if (m_meeting.LastEvent != null && (LastEvent == null || m_meeting.LastEvent.ID != LastEvent.ID))
            {
                LastEvent = new UIMeetingEvent(m_meeting.LastEvent, this);
                // Notifies only for received messages, and only when the caller asks for it.
                if (sendUpdate && m_meeting.LastEvent.Type == MeetingEventType.MESSAGE_RECEIVED)
                    SendChatUpdate();
            }
            State = (MeetingConfState)m_meeting.State;
            // Participants are pushed to the contacts collection on every Update.
            m_Contacts.SetProfiles(m_meeting.Participants);
        }

        private void SendChatUpdate()
        {
            if (SendUpdates)
            {
                var conf = ViewModelLocator.Instance.Conferences.CurrentConf;
                // No notification is posted when this meeting is the one open in the current
                // conference's details.
                if (conf == null || conf.MeetingDetails == null || conf.MeetingDetails.Meeting != this)
                {
                    Presentation.Messages.CoreEventMessage.Send(Enums.CoreEvent.NewChatMessage, LastEvent);
                }
            }
        }

        public const string StatePropertyName = "State";

        private MeetingConfState m_State;
        public MeetingConfState State
        {
            get
            {
                return m_State;
            }
            private set
            {
                if (m_State == value)
                {
                    return;
                }

                m_State = value;
                // State decides whether the call command is enabled.
                CallMeetingCommand.RaiseCanExecuteChanged();
                RaisePropertyChanged(StatePropertyName);
            }
        }


        public const string NotReadedPropertyName = "NotReaded";

        private bool m_NotReaded = false;
        public bool NotReaded
        {
            get
            {
                return m_NotReaded;
            }
            private set
            {
                if (m_NotReaded == value)
                {
                    return;
                }

                m_NotReaded = value;
                RaisePropertyChanged(NotReadedPropertyName);
            }
        }

        private GalaSoft.MvvmLight.Command.RelayCommand m_MarkAsRead;
        public GalaSoft.MvvmLight.Command.RelayCommand MarkAsRead
        {
            get
            {
                return m_MarkAsRead
                    ?? (m_MarkAsRead = new GalaSoft.MvvmLight.Command.RelayCommand(
                    () =>
                    {
                        m_meeting.MarkAsRead(r => { });
                    }));
            }
        }

        public const string LastEventPropertyName = "LastEvent";

        private UIMeetingEvent m_LastEvent = null;
        public UIMeetingEvent LastEvent
        {
            get
            {
                return m_LastEvent;
            }
            protected set
            {
                if (m_LastEvent == value)
                {
                    return;
                }

                m_LastEvent = value;
                updateRead();
                RaisePropertyChanged(LastEventPropertyName);
            }
        }

        public override string ToString()
        {
            return LastEvent.ToString();
        }

        public void Dispose()
        {
            m_meeting.OnReadUpdated -= m_meeting_OnReadUpdated;
            // Setting LastEvent to null also runs updateRead, which clears NotReaded.
            LastEvent = null;
        }

        private bool callInProgress;

        #region Call


        private GalaSoft.MvvmLight.Command.RelayCommand m_CallMeetingCommand;

        /// <summary>
        /// Gets the CallMeetingCommand.
        /// </summary>
        public GalaSoft.MvvmLight.Command.RelayCommand CallMeetingCommand
        {
            get
            {
                return m_CallMeetingCommand
                    ?? (m_CallMeetingCommand = new GalaSoft.MvvmLight.Command.RelayCommand(
                    () =>
                    {
                        // The command stays disabled until the call callback has run.
                        callInProgress = true;
                        m_CallMeetingCommand.RaiseCanExecuteChanged();
                        Presentation.Messages.ConferenceStateMessage.Send(null, Enums.ConferenceState.Creating);
                        // The calling event is sent only when no conference is active on the
                        // meeting.
                        if (State == MeetingConfState.Off)
                        {
                            Presentation.Messages.ConferenceEventMessage.Send(null, Enums.ConferenceEvent.Calling);
                        }

                        m_meeting.Call(res =>
                        {
                            // The flag starts true so that every failure path posts OnLine to the
                            // UI; it is cleared only once the conference has been set.
                            var coreStateSet =true;// no event coreState
                            try
                            {
                                var conference = res.Result.Conference;
                                ViewModelLocator.Instance.Conferences.SetCurentConference(conference);
                                coreStateSet = false;
                            }
                            catch (Dalsavik.IM.Model.Exceptions.IMException ex)
                            {
                                _log.Info("JoinCommand failed", ex);
                            }
                            catch (Exception ex)
                            {
                                _log.Error("JoinCommand failed", ex);
                            }finally
                            {
                                if (coreStateSet) // reason to update UI on failure 
                                    Dalsavik.Presentation.Messages.CoreStateMessage.Send(Enums.CoreState.OnLine);
                                callInProgress = false;
                                m_CallMeetingCommand.RaiseCanExecuteChanged();
                            }

                        });
                    },
                    () =>
                    {
                        // Enabled only when no call is pending and the meeting is not already on
                        // air.
                        return !callInProgress && m_State != MeetingConfState.OnAir ;
                    }));
            }
        }

        #endregion

        private static ILog _log = LogManager.GetLogger(typeof(UIMeeting));


    }

    public class UIMeetingEvent : IDisposable
    {
        internal UIMeetingEvent(IMeetingEvent evt, UIMeeting meeting)
        {
            TimeStamp = evt.TimeStamp;
            // The contact is looked up, or created, by id through the shared contact manager.
            Contact = ViewModelLocator.Instance.ContactManager.GetOrCreateContact(evt.ContactId);
            Attributes = evt.Attributes;
            ID = evt.ID;
            // Throws for an unmapped event type.
            Type = evt.Type.ToUI();
            Meeting = meeting;
        }

        public UIMeeting Meeting
        {
            get;
            private set;
        }

        public override string ToString()
        {
            if (Contact != null)
                return String.Format("{0:g} : {1} ({2})", TimeStamp, Type, Contact.NickName);
            return String.Format("{0:g} : {1}", TimeStamp, Type);
        }

        public DateTime TimeStamp { get; internal set; }

        public Guid ID
        {
            get;
            internal set;
        }

        public UIBaseContact Contact
        {
            get;
            internal set;
        }

        public Dictionary<String, string> Attributes
        {
            get;
            internal set;
        }

        public UIMeetingType Type
        {
            get;
            internal set;
        }

        public void Dispose()
        {
            // Only the reference to the meeting is dropped.
            Meeting = null;
        }
    }
}
