/*
 * Presents one conference to the UI by wrapping an IConference: it mirrors the conference's users
 * into ConferenceUsers (every known user) and InConferenceUsers (the inset plus users outside the
 * waiting room). It turns conference, room and status changes into ConferenceStateMessage and
 * ConferenceEventMessage broadcasts keyed by the conference id. The constructor subscribes to the
 * conference events and calls Load; LoadTask then builds the user list, the mute menu entry,
 * network info, a 100 ms refresh timer and meeting details, and sends the first state. The timer
 * thread, conference callbacks and UI-dispatched actions all share m_conferenceListLock around
 * ConferenceUsers. RemoveEvent, Cleanup and Dispose undo the subscriptions, timer and user links.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Timers;
using System.Windows.Data;
using Castle.Core;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.IM.Model.Domain.Error;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Results;
using Dalsavik.Media;
using Dalsavik.Presentation.Data;
using Dalsavik.Presentation.Data.ConferenceUsers;
using Dalsavik.Presentation.Data.Meetings;
using Dalsavik.Presentation.Data.Notifs;
using Dalsavik.Presentation.Enums;
using Dalsavik.Presentation.Messages;
using Dalsavik.Presentation.Messages.Contents;
using Dalsavik.Presentation.Tools;
using System.Threading;
using System.Threading.Tasks;
using DispatcherHelper = GalaSoft.MvvmLight.Threading.DispatcherHelper;
using Timer = System.Timers.Timer;

namespace Dalsavik.Presentation.ViewModel
{
    public class ConferenceViewModel : LoadableViewModelBase
    {
        public const double RoomWidth = 2;
        public const double RoomHeight = 1;
        public const double RoomOffsetY = 0;

        /// <summary>
        /// ConferenceUsers counts every user, including those in the waiting room. IsConferenceFull
        /// becomes true once that count reaches 7, for example when the seventh user is added.
        /// </summary>
        public const int MaxUserInConference = 7;

		static log4net.ILog _log = log4net.LogManager.GetLogger(typeof(ConferenceViewModel));

        /// <summary>
        /// Owns the notifications that Notifications exposes; SenfNotification adds to it, and the
        /// whisper and chat code removes entries by type.
        /// </summary>
        NotificationsManager m_notificationManager = null;

        /// <summary>
        /// A plain list of radial-menu entries. AddMenu and RemoveMenu change it on the UI thread,
        /// while CreateMenuCommand adds the mute entry directly.
        /// </summary>
        List<MenuCommand> m_UserMenuItems = new List<MenuCommand>();

        IConference m_conference = null;

        private ContactManager m_contactManager = null;

        /// <summary>
        /// Cycles 0..9 on each timer tick. The network refresh runs when the counter wraps to 0,
        /// which is every tenth 100 ms tick, about once a second.
        /// </summary>
        private int m_RefreshCycleCount = 0;

        /// <summary>
        /// The conference Id as a string. It is the key for every state and event message and for
        /// the SimpleIoc unregistration in ClearConference.
        /// </summary>
        private string m_id = null;

        /// <summary>
        /// Stays null until LoadTask creates it. AddUserInConference tests it to know whether the
        /// initial state has been sent, and RemoveEvent and ClearConference call Stop on it without
        /// a null check, so they expect LoadTask to have run.
        /// </summary>
        private Timer m_RefreshInfos = null;

        /// <summary>
        /// Created lazily by the InConferenceView and InWaitingRoomView getters, so each getter
        /// always hands out the same instance.
        /// </summary>
        private CollectionViewSource m_InConferenceView = null;
        private CollectionViewSource m_InWaitingRoomView = null;

        /// <summary>
        /// Guards reads and writes of ConferenceUsers across the timer thread, conference callbacks
        /// and actions dispatched to the UI thread. Monitor locks are re-entrant, so a dispatched
        /// action that runs inline under the lock can take it again.
        /// </summary>
        private readonly object m_conferenceListLock = new object();

        /// <summary>
        /// Field initializers run before this body, so m_inset and m_MenuMute already exist here.
        /// The inset is queued first into InConferenceUsers, and setting IsMuted to false fills in
        /// the mute menu entry's text and icon. The events are hooked before Load so that no join
        /// is missed while loading.
        /// </summary>
        public ConferenceViewModel(IConference conference, ContactManager contacts)
        {
            m_conference = conference;
            m_id = m_conference.Id.ToString();
            m_notificationManager = new NotificationsManager();
            m_contactManager = contacts;

            m_conference.OnUserJoined += m_conference_OnUserJoined;
            m_conference.OnSwitch += m_conference_OnSwitch;
            m_conference.OnAudioError += m_conference_OnAudioError;
            m_conference.OnNetworkError += m_conference_OnNetworkError;
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                m_InConferenceUsers.Add(m_inset);
            });

            IsMuted = false;
            
            Load();
        }

        /// <summary>
        /// ClearConference stops the timer, drops whisper alerts, unregisters from SimpleIoc and
        /// resets the contact manager's conference state before the conference reference is
        /// dropped. The meeting details are disposed through the field because the MeetingDetails
        /// setter subscribes to the incoming value, which would fail on null.
        /// </summary>
        public override void Cleanup()
        {
            ClearConference();

            m_conference = null;

			if (m_MeetingDetails != null)
			{
				m_MeetingDetails.Dispose();
				m_MeetingDetails = null;
			}

			base.Cleanup();
        }

        /// <summary>
        /// Under the list lock, each user wrapper is unhooked from RoomChanged, disposed and
        /// unlinked from its contact before the base class disposes.
        /// </summary>
        public override void Dispose()
        {
            lock (m_conferenceListLock)
            {
                foreach (var user in ConferenceUsers)
                {
                    user.RoomChanged -= u_RoomChanged;
                    user.Dispose();

                    user.UnLinkTo();
                }
            }

            base.Dispose();
        }

        /// <summary>
        /// The order of steps matters. Infos must exist before MeetingDetails reads
        /// Infos.MeetingId. Users are added while m_RefreshInfos is still null, so
        /// AddUserInConference sends no OnAir message during this loop. The closing branch sends a
        /// single initial state instead: with users A (on air) and B (offline), A clears
        /// m_CreatedWithAllOffLine and OnAir is sent; with no on-air user, WaitingForParticipants
        /// is sent.
        /// </summary>
        protected override void LoadTask(CancellationToken token)
        {
            Infos = new UIConferenceInfo(m_conference.Infos);

            foreach (var u in m_conference.Users)
            {
                AddUserInConference(u);
            }

            CreateMenuCommand();

            NetworkInfos = new ConferenceNetworkInfos(m_conference);

            // A System.Timers.Timer raises Elapsed on thread-pool threads, so the handler runs off
            // the UI thread and relies on the list lock.
            m_RefreshInfos = new Timer();
            m_RefreshInfos.Interval = 100;
            m_RefreshInfos.Elapsed += m_RefreshInfos_Elapsed;
            m_RefreshInfos.Start();

			// Assigning through the property subscribes to the details' OnMeetingEventsAdded,
			// which drives the chat alerts.
			MeetingDetails = ViewModelLocator.Instance.Meetings.GetDetails(Infos.MeetingId);

			if (m_CreatedWithAllOffLine)
			{
				ConferenceStateMessage.Send(m_id, ConferenceState.WaitingForParticipants);
			}
			else
			{
				ConferenceStateMessage.Send(m_id, ConferenceState.OnAir);
			}
		}

        /// <summary>
        /// Stops the timer and detaches the four conference handlers and the network info events.
        /// m_conference is tested because Cleanup sets it to null.
        /// </summary>
        protected override void RemoveEvent()
        {
            m_RefreshInfos.Stop();

            if (m_conference != null)
            {
                m_conference.OnUserJoined -= m_conference_OnUserJoined;
                m_conference.OnSwitch -= m_conference_OnSwitch;
                m_conference.OnAudioError -= m_conference_OnAudioError;
                m_conference.OnNetworkError -= m_conference_OnNetworkError;
            }

            if (NetworkInfos != null)
            {
                NetworkInfos.ReleaseEvents();
            }
        }

        /// <summary>
        /// Whatever the notification carries, the dialog shows the no-input-device content.
        /// Confirming it leaves the conference, and the reported error is only logged.
        /// </summary>
        void m_conference_OnAudioError(object sender, NotificationEventArgs<AudioErrorNotification> e)
        {
            var m = new UIConferenceMessage()
            {
                Content = new AudioExceptionMessageContent(AudioExceptionMessageContent.AudioEvent.NoInputDevice)
            };
            var action = DialogActionsMessage.Ok;
            action.Result = (res) =>
                                {
                                    LeaveConference();
                                };
            m.MessageAction = action;
            m.ShowMessage();

            _log.Error("m_conference_OnAudioError : " + e.Notification.Error);
        }

        /// <summary>
        /// Joins go through AddUserInConference, which ignores a UserId that is already listed, so
        /// repeated join notifications add the user once.
        /// </summary>
        void m_conference_OnUserJoined(object sender, NotificationEventArgs<UserNotification> e)
        {
            IConferenceUser u = e.Notification.User;

            AddUserInConference(u);
        }

        /// <summary>
        /// After the media connection is re-established, every user of the reconnected conference
        /// is passed to AddUserInConference. Users already listed are skipped, so only new ones
        /// appear. Any exception raised while reading the result is swallowed.
        /// </summary>
        void m_conference_OnNetworkError(object sender, NotificationEventArgs<MediaConnectionLostNotification> e)
        {
            e.Notification.Error.Reconnect((res) =>
                                               {
                                                   try
                                                   {
                                                       foreach (var user in res.Result.Conference.Users)
                                                       {
                                                           AddUserInConference(user);
                                                       }
                                                   }
                                                   catch { }
                                               });
        }

        /// <summary>
        /// Forwards a conference switch as the Switched state for this conference id.
        /// </summary>
        void m_conference_OnSwitch(object sender, EventArgs e)
        {
            ConferenceStateMessage.Send(m_id, ConferenceState.Switched);
        }

        /// <summary>
        /// Relinks the conference user whose UserID matches the contact. No match leaves everything
        /// unchanged. SingleOrDefault throws if two entries share the id, a case
        /// AddUserInConference prevents.
        /// </summary>
        public void UpadteUserConference(UIContact c)
        {
            lock(m_conferenceListLock)
            {
                var uc = ConferenceUsers.Where(u => u.UserID == c.UserID).SingleOrDefault();
                if(uc != null)
                {
                    uc.LinkTo(c);
                }
            }
        }

        /// <summary>
        /// Stores the notification and then broadcasts a Notification event tagged with this
        /// conference's Id, so listeners can tell which conference raised it.
        /// </summary>
        internal void SenfNotification(BaseNotif notif)
        {
            m_notificationManager.AddNotification(notif);

            ConferenceEventMessage.Send(Id, ConferenceEvent.Notification);
        }

        /// <summary>
        /// Returns null once Cleanup has run.
        /// </summary>
        internal IConference Conference
        {
            get
            {
                return m_conference;
            }
        }

        public NetworkInfos NetworkInfos { get; private set; }

        /// <summary>
        /// Reads the live conference, so it needs m_conference to be set and cannot be used after
        /// Cleanup.
        /// </summary>
        public bool IsDemo { get { return m_conference.IsDemo; } }

        public string Id { get { return m_id; } }

        /// <summary>
        /// Wraps InConferenceUsers without sorting, so the inset and on-air users appear in
        /// insertion order.
        /// </summary>
        public CollectionViewSource InConferenceView
        {
            get
            {
                if (m_InConferenceView == null)
                {
                    m_InConferenceView = new CollectionViewSource { Source = InConferenceUsers };
                }

                return m_InConferenceView;
            }
        }

        /// <summary>
        /// Its source is ConferenceUsers, which holds every user and not only those waiting. It is
        /// sorted by NickName, ascending.
        /// </summary>
        public CollectionViewSource InWaitingRoomView
        {
            get
            {
                if (m_InWaitingRoomView == null)
                {
                    m_InWaitingRoomView = new CollectionViewSource { Source = ConferenceUsers };
                    m_InWaitingRoomView.SortDescriptions.Add(new System.ComponentModel.SortDescription("NickName",System.ComponentModel.ListSortDirection.Ascending));
                }

                return m_InWaitingRoomView;
            }
        }

        /// <summary>
        /// Holds one wrapper per UserID for every user regardless of room. Additions go through a
        /// UI-dispatched action under the list lock.
        /// </summary>
        private ObservableCollection<UIConferenceBaseUser> m_ConferenceUsers = new ObservableCollection<UIConferenceBaseUser>();
        public ObservableCollection<UIConferenceBaseUser> ConferenceUsers
        {
            get { return m_ConferenceUsers; }
            private set { m_ConferenceUsers = value; }
        }

        /// <summary>
        /// Typed as IConferenceElement so the inset and user wrappers can share one list.
        /// UpdateRoom adds users that leave the waiting room and removes users that enter it.
        /// </summary>
        private ObservableCollection<IConferenceElement> m_InConferenceUsers = new ObservableCollection<IConferenceElement>();
        public ObservableCollection<IConferenceElement> InConferenceUsers
        {
            get { return m_InConferenceUsers; }
            private set { m_InConferenceUsers = value; }
        }

        /// <summary>
        /// Its Whispering flag is kept equal to this view model's Whispering by EnterWisperingWith
        /// and QuitWispering.
        /// </summary>
        InsetConference m_inset = new InsetConference();

        public const string IsMutedPropertyName = "IsMuted";
        private bool m_IsMuted = false;
        /// <summary>
        /// The setter has no equality guard, so every assignment rewrites the mute menu entry and
        /// raises the change. The entry always offers the opposite action: when muted, its title is
        /// "Unmute". Setting this property does not mute audio; MuteCommand does that.
        /// </summary>
        public bool IsMuted
        {
            get
            {
                return m_IsMuted;
            }
            set
            {
                m_IsMuted = value;

                if(m_IsMuted)
                {
                    m_MenuMute.Description = "Unmute microphon";
                    m_MenuMute.Title = "Unmute";
                    m_MenuMute.Icon = new Uri("/Dalsavik.Windows.Resources;component/Images/Icons/ConferenceUser/RadialMenu/Mute.png", UriKind.RelativeOrAbsolute);  
                }
                else
                {
                    m_MenuMute.Description = "Mute microphon";
                    m_MenuMute.Title = "Mute";
                    m_MenuMute.Icon = new Uri("/Dalsavik.Windows.Resources;component/Images/Icons/ConferenceUser/RadialMenu/Unmute.png", UriKind.RelativeOrAbsolute);  
                }

                RaisePropertyChanged(IsMutedPropertyName);
            }
        }

        public const string IsConferenceFullPropertyName = "IsConferenceFull";
        private bool m_ConferenceFull = false;
        /// <summary>
        /// The alert is sent only on a false-to-true change: going from 6 to 7 users raises it, but
        /// going from 7 to 8 returns early because the value is already true.
        /// </summary>
        public bool IsConferenceFull
        {
            get
            {
                return m_ConferenceFull;
            }
            set
            {
                if (m_ConferenceFull == value)
                {
                    return;
                }

                m_ConferenceFull = value;
                if (m_ConferenceFull)
                {
                    SenfNotification(new SimpleAlert(SimpleAlert.MessageType.FullConfRoom));
                }

                RaisePropertyChanged(IsConferenceFullPropertyName);
            }
        }

        public const string WhisperingPropertyName = "Whispering";
        private bool m_Whispering = false;
        public bool Whispering
        {
            get
            {
                return m_Whispering;
            }
            set
            {
                if (m_Whispering == value)
                {
                    return;
                }

                m_Whispering = value;
                RaisePropertyChanged(WhisperingPropertyName);
            }
        }

        public const string WispperingWithPropertyName = "WispperingWith";
        private UIConferenceWhipperUser m_WispperingWith = null;
        /// <summary>
        /// The setter is private. EnterWisperingWith sets it and QuitWispering clears it, and the
        /// equality guard compares references.
        /// </summary>
        public UIConferenceWhipperUser WispperingWith
        {
            get
            {
                return m_WispperingWith;
            }
            private set
            {
                if (m_WispperingWith == value)
                {
                    return;
                }

                m_WispperingWith = value;
                RaisePropertyChanged(WispperingWithPropertyName);
            }
        }

        /// <summary>
        /// Exposes the manager's own collection, so additions and removals made through the manager
        /// show up in bindings.
        /// </summary>
        public ObservableCollection<BaseNotif> Notifications { get { return m_notificationManager.Notifications; } }

        public const string InfosPropertyName = "Infos";
        private UIConferenceInfo m_Infos = null;
        /// <summary>
        /// Created in LoadTask from the conference's infos. It supplies the meeting id and is the
        /// payload of the Pstn event.
        /// </summary>
        public UIConferenceInfo Infos
        {
            get
            {
                return m_Infos;
            }
            set
            {
                if (m_Infos == value)
                {
                    return;
                }
                m_Infos = value;
                RaisePropertyChanged(InfosPropertyName);
            }
        }

        public const string ViewMixingPropertyName = "ViewMixing";
        private bool m_ViewMixing = false;
        public bool ViewMixing
        {
            get
            {
                return m_ViewMixing;
            }
            set
            {
                if(m_ViewMixing == value)
                {
                    return;
                }

                m_ViewMixing = value;
                RaisePropertyChanged(ViewMixingPropertyName);
            }
        }
        
        /// <summary>
        /// Runs on a timer thread every 100 ms. Each tick refreshes the vu-meter of on-air users
        /// and of the conference. When the counter wraps (ticks 10, 20, ...) it also refreshes
        /// network indicators and network info. An exception ends only the current tick:
        /// IMException is logged at Info level, anything else at Error, and the timer keeps
        /// running.
        /// </summary>
        void m_RefreshInfos_Elapsed(object sender, ElapsedEventArgs ev)
        {
            try
            {
                m_RefreshCycleCount = (m_RefreshCycleCount + 1) % 10;
                var needUpdateNetwork = m_RefreshCycleCount == 0;

                lock(m_conferenceListLock)
                {
                    foreach(var user in ConferenceUsers)
                    {
                        if(user.Status == UserStatus.OnAir)
                        {
                            user.UpdateVueMeter();
                            if(needUpdateNetwork)
                            {
                                user.UpdateNetworkIndicator();

                                // The PSTN check runs only inside the loop for an on-air user
                                // during a network tick. Once PstnNeeded has been seen true, the
                                // latch stays set and the Pstn event is sent just once; ShowPstn
                                // can send it again on demand.
                                if (!m_pstnShowed)
                                {
                                    m_pstnShowed = m_conference.PstnNeeded;
                                    if (m_pstnShowed)
                                        CoreEventMessage.Send(CoreEvent.Pstn, Infos);
                                }
                            }
                        }
                    }
                }

               
                // These run outside the lock because they touch only the conference and network
                // info, not ConferenceUsers.
                UpdateVueMeter();

                if(needUpdateNetwork)
                {
                    NetworkInfos.Update();
                }
            }
            catch (IMException ex)
            {
                _log.Info("RefreshNetNowork failed", ex);
            }
            catch (Exception ex)
            {
                _log.Error("RefreshNetNowork failed", ex);
            }
        }

        /// <summary>
        /// Clamps the level so it stays below 1: a raw 1.2 becomes 0.99999, while 0.4 passes
        /// through unchanged. Any exception is swallowed and the previous level is kept.
        /// </summary>
        public void UpdateVueMeter()
        {
            try
            {
                VuMeterLevel = Math.Min(m_conference.VuMeter, 0.99999);
            }
            catch { }
             
        }

        public const string VueMeterLevelPropertyName = "VuMeterLevel";
        /// <summary>
        /// One-shot latch for the PSTN event sent by the refresh timer.
        /// </summary>
        bool m_pstnShowed = false;
        double m_VuMeterLevel = 0;
        /// <summary>
        /// Set from the timer thread. It raises a change only when the value actually differs, so a
        /// steady level causes no binding traffic.
        /// </summary>
        public double VuMeterLevel
        {
            get
            {
                return m_VuMeterLevel;
            }
            set
            {
                if (m_VuMeterLevel == value)
                {
                    return;
                }

                m_VuMeterLevel = value;
                RaisePropertyChanged(VueMeterLevelPropertyName);
            }
        }

        /// <summary>
        /// Removes the entry with this UserID from ConferenceUsers under the lock. An id that is
        /// not listed is ignored.
        /// </summary>
        private void RemoveUserInConference(Guid id)
        {
            lock(m_conferenceListLock)
            {
                var u = ConferenceUsers.SingleOrDefault(x => x.UserID == id);
                if (u != null)
                {
                    ConferenceUsers.Remove(u);
                }
            }
        }

        /// <summary>
        /// Stays true until some user is first seen on air, either on creation in
        /// AddUserInConference or in u_RoomChanged. It is never set back to true. LoadTask uses it
        /// to choose the initial state.
        /// </summary>
        bool m_CreatedWithAllOffLine = true;

        /// <summary>
        /// Works in two phases. Under the lock, it rejects a known UserId, builds the wrapper and
        /// resolves the contact. The actual insertion is then dispatched to the UI thread. Because
        /// `user` is typed IConferenceUser, the last type test matches any non-null user, so the
        /// more specific demo, external and unknown checks must come first to be reached. Users
        /// with a Profile get a contact from GetOrCreateContact, while plain users use GetContact.
        /// If no contact is found, the user is logged and never added.
        /// </summary>
        private void AddUserInConference(IConferenceUser user)
        {
            lock (m_conferenceListLock)
            {
                if (!(ConferenceUsers.Any(x => x.UserID == user.UserId)))
                {
                    Action a = null;

                    UIBaseContact contact = null;
                    UIConferenceBaseUser userConf = null;

                    if (user is IDemoConferenceUser)
                    {
                        var u = user as IDemoConferenceUser;
                        contact = m_contactManager.GetOrCreateContact(u.Profile);
                        userConf = new UIConferenceDemoUser(u, this);
                    }
                    else if (user is IExternalConferenceUser)
                    {
                        var u = user as IExternalConferenceUser;
                        contact = m_contactManager.GetOrCreateContact(u.Profile);
                        userConf = new UIConferenceExternalUser(u, this);
                    }
                    else if (user is IUnknownConferenceUser)
                    {
                        var u = user as IUnknownConferenceUser;
                        contact = m_contactManager.GetOrCreateContact(u.Profile);
                        userConf = new UIConferenceUnknownUser(u, this);
                    }
                    else if (user is IConferenceUser)
                    {
                        var u = user;
                        contact = m_contactManager.GetContact(u.UserId);
                        userConf = new UIConferenceUser(u, this);
                    }

                    if (contact != null && userConf != null)
                    {

                        userConf.RoomChanged += u_RoomChanged;

                        // Only users already on air when they are wrapped clear the flag here.
                        // Later transitions are handled in u_RoomChanged.
                        if (m_CreatedWithAllOffLine && userConf.Status == UserStatus.OnAir)
                        {
                            m_CreatedWithAllOffLine = false;

                            // m_RefreshInfos is set by LoadTask just before it sends the first state,
                            // so an on-air join after that sends OnAir here.
                            if (m_RefreshInfos != null)
                            {
                                ConferenceStateMessage.Send(m_id, ConferenceState.OnAir);
                            }
                        }

                        // The duplicate test is repeated because the first one ran before this
                        // action was queued. If two callbacks for the same user, such as a join
                        // and a reconnect, both pass the outer test, only the first queued action
                        // inserts the user. LinkTo, the fullness check and UpdateRoom then run for
                        // that inserted wrapper.
                        a = () =>
                                {
                                    lock (m_conferenceListLock)
                                    {
                                        try
                                        {
                                            if (!(ConferenceUsers.Any(x => x.UserID == user.UserId)))
                                            {
                                                ConferenceUsers.Add(userConf);
                                                userConf.LinkTo(contact);
                                                IsConferenceFull = ConferenceUsers.Count >= MaxUserInConference;
                                                UpdateRoom(userConf);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            _log.Error("Add user in conf error", ex);
                                        }
                                    }
                                };
                    }
                    else
                    {
                        _log.Error("Unknown Conference User Type : " + user.GetType());
                    }

                    if (a != null)
                    {
                        DispatcherHelper.CheckBeginInvokeOnUI(a);
                    }

                }
            }
            
        }

        /// <summary>
        /// Callers hold the list lock. A user in InConferenceUsers who is now in the waiting room
        /// is removed, together with any whisper alerts about them. A user outside the list who is
        /// not waiting is added. The status part then tracks whether the conference has anyone
        /// connecting or on air, using confOnLine to send each transition only once.
        /// </summary>
        private void UpdateRoom(UIConferenceBaseUser user)
        {
            if (InConferenceUsers.Contains(user))
            {
                if (user.IsInWaitingRoom)
                {
                    // Move To waiting room
                    DispatcherHelper.CheckBeginInvokeOnUI(() =>
                    {
                        InConferenceUsers.Remove(user);
                    });

                    m_notificationManager.RemoveAllType<BaseWhisperAlert>(u => u.User == user);
                }
            }
            else if (!user.IsInWaitingRoom)
            {
                // Move To On Air
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                                                          {
                                                              InConferenceUsers.Add(user);
                                                          });

            }

            if (user.Status == UserStatus.InProgress || user.Status == UserStatus.OnAir)
            {
                if (confOnLine == false)
                {
                    ConferenceEventMessage.Send(Id, ConferenceEvent.ConfReactivated);

                    confOnLine = true;
                }
            }
            else
            {
                if (confOnLine == true)
                {
                    // The count includes the user just updated. Suppose the last on-air user drops
                    // to another status: the count is 0, so a demo conference is left and any
                    // other conference broadcasts AllUsersLeft.
                    int numUserConnecting =
                        ConferenceUsers.Where(u => u.Status == UserStatus.InProgress || u.Status == UserStatus.OnAir).Count();

                    if (numUserConnecting == 0)
                    {
						if (IsDemo)
						{
                            LeaveDemoConference();
							confOnLine = false;
						}
                        else
                        {
						    ConferenceEventMessage.Send(Id, ConferenceEvent.AllUsersLeft);
						    confOnLine = false;
						}
                    }
                }
            }
        }

        /// <summary>
        /// Starts false, so the first user seen InProgress or OnAir sends ConfReactivated and sets
        /// it to true.
        /// </summary>
        bool confOnLine = false;

        /// <summary>
        /// Raised by a user wrapper when its room or status changes. The first on-air user sends
        /// OnAir and clears m_CreatedWithAllOffLine, and UpdateRoom then runs under the list lock.
        /// </summary>
        void u_RoomChanged(object sender, EventArgs e)
        {
            var u = sender as UIConferenceBaseUser;

            if (m_CreatedWithAllOffLine && u.Status == UserStatus.OnAir)
            {
                m_CreatedWithAllOffLine = false;

                ConferenceStateMessage.Send(m_id, ConferenceState.OnAir);
            }

            lock (m_conferenceListLock)
            {
                UpdateRoom(u);
            }
        }

        /// <summary>
        /// Demo conferences never invite. Ids already in the conference are dropped: for ids {A, B,
        /// C} with A present, only B and C are invited, and an empty remainder makes no call. The
        /// callback reads Success inside try, so a failed invite is only logged.
        /// </summary>
        public void InviteUser(IEnumerable<Guid> ids)
        {
            if (IsDemo)
            {
                return;
            }

            List<Guid> toInvite = null;

            lock (m_conferenceListLock)
            {
                toInvite = ids.Except(ConferenceUsers.Select(x => x.UserID)).ToList();
            }

            if (toInvite != null && toInvite.Any())
            {
                m_conference.Invite(toInvite,
                                    (result) =>
                                        {
                                            try
                                            {
                                                var ok = result.Success;
                                            }
                                            catch (IMException ex)
                                            {
                                                _log.Error("Invite users failed", ex);
                                            }
                                            catch (Exception ex)
                                            {
                                                _log.Error("Invite users failed", ex);
                                            }

                                        });
            }
            
            // Invited users are not in ConferenceUsers until they join, so this reflects the users
            // already present.
            lock (m_conferenceListLock)
            {
                IsConferenceFull = ConferenceUsers.Count >= MaxUserInConference;
            }
        }

        private void Desactivate()
        {
        }

        /// <summary>
        /// The Leaved state is sent right away, without waiting for the asynchronous leave
        /// callback.
        /// </summary>
        public void LeaveConference()
        {
            StopConference();

            ConferenceStateMessage.Send(m_id, ConferenceState.Leaved);
        }

		/// <summary>
		/// Leave(true) sends OnLine only once the leave callback runs, whereas ClearConference
		/// takes effect immediately.
		/// </summary>
		public void StopConference()
		{
			Leave(true);
			ClearConference();
		}
        
		/// <summary>
		/// The callback's finally block runs even when reading Success throws. Without a session,
		/// it resets the anonymous session and reports Disconnected. With a session, a dialog is
		/// shown, and confirming it clears the conference and sends Leaved and then OnLine. Without
		/// a session, only Leaved is sent from here.
		/// </summary>
		public void LeaveDemoConference()
		{
			m_conference.Leave((result) =>
									{
										try
										{
											var ok = result.Success;
										}
										catch (IMException ex)
										{
											_log.Info("Leave  failed", ex);
										}
										catch (Exception ex)
										{
											_log.Error("Leave  failed", ex);
										}
                                        finally
                                        {
                                            if (ViewModelLocator.DalsavikSession == null)
                                            {
                                                CoreCommandMessage.Send(CoreCommand.ResetAnanymousSession);
                                                CoreStateMessage.Send(CoreState.Disconnected);
                                            }
                                        }
									});

            if (ViewModelLocator.DalsavikSession != null)
            {
                var m = new UIConferenceMessage()
                {
                    Content = new UITextMessageContent("Add Your Contacts ", "Get started on Dalsavik\u2014add your contacts now.")
                };
                var action = DialogActionsMessage.Ok;
                action.Result = (r) =>
                                    {
                                        ClearConference();
                                        ConferenceStateMessage.Send(m_id, ConferenceState.Leaved);
                                        CoreStateMessage.Send(CoreState.OnLine);

                                    };
                m.MessageAction = action;
                m.ShowMessage();
            }
            else
            {
                ConferenceStateMessage.Send(m_id, ConferenceState.Leaved);
            }
        }

        /// <summary>
        /// Unregisters this instance from SimpleIoc under its m_id key, so Activate no longer
        /// reaches it, and resets the contact manager's conference state.
        /// </summary>
        private void ClearConference()
        {
            m_RefreshInfos.Stop();

            m_notificationManager.RemoveAllType<BaseWhisperAlert>();
            SimpleIoc.Default.Unregister<ConferenceViewModel>(m_id);

            m_contactManager.ResetConference();
        }

		/// <summary>
		/// Reading Success inside try turns a failed leave into a log entry: IMException at Info
		/// level, others at Error. The OnLine state is still sent whenever goOnline is true.
		/// </summary>
		public void Leave(bool goOnline = true)
		{
			m_conference.Leave((result) =>
			{
			    try
			    {
			        var ok = result.Success;
			    }
			    catch (IMException ex)
			    {
			        _log.Info("Leave  failed", ex);
			    }
			    catch (Exception ex)
			    {
			        _log.Error("Leave  failed", ex);
			    }
                if (goOnline)
                {
                    CoreStateMessage.Send(CoreState.OnLine);
                }
				
			});
		}

        /// <summary>
        /// Created once on first access. Demo conferences use the demo leave path, which handles
        /// the anonymous session.
        /// </summary>
        public RelayCommand LeaveConferenceCommand
        {
            get
            {
                return m_LeaveConferenceCommand ?? (m_LeaveConferenceCommand = new RelayCommand(() =>
                {
                    if (IsDemo)
                    {
                        LeaveDemoConference();
                    }
                    else
                    {
                        LeaveConference();
                    }
                }));
            }
        }


        /// <summary>
        /// Flips IsMuted first so the menu entry updates immediately. When muting, the conference
        /// is muted at once and the Mute event follows through DelayTask with 100. When unmuting,
        /// the order is reversed: the UnMute event is sent first and the conference is unmuted
        /// through DelayTask with 500.
        /// </summary>
        public RelayCommand MuteCommand
        {
            get
            {
                return m_MuteCommand ?? (m_MuteCommand = new RelayCommand(() =>
                                                                     {
                                                                         IsMuted = !IsMuted;
                                                                         if (IsMuted)
                                                                         {
                                                                             m_conference.Mute();
                                                                             DelayTask.Execute(
                                                                                 () =>
                                                                                 ConferenceEventMessage.Send(Id, ConferenceEvent.Mute), 100);
                                                                         }
                                                                         else
                                                                         {
                                                                             ConferenceEventMessage.Send(Id, ConferenceEvent.UnMute);

                                                                             DelayTask.Execute(() => m_conference.UnMute(), 500);
                                                                         }
                                                                     }));
            }
        }

        public RelayCommand ToggleMixing
        {
            get
            {
                return m_ToggleMixing ?? (m_ToggleMixing = new RelayCommand(() =>
                {
                    ViewMixing = !ViewMixing;
                }));
            }
        }

        /// <summary>
        /// Calls Desactivate on every registered conference view model in parallel, including this
        /// one, and resets the contact manager. It then marks the contact of each current
        /// participant as not invitable. The user list is copied under the lock so that contact
        /// lookups run without holding it, and users with no UI contact are skipped.
        /// </summary>
        public void Activate()
        {
            Parallel.ForEach(SimpleIoc.Default.GetAllInstances<ConferenceViewModel>(), (vm) => vm.Desactivate());

            m_contactManager.ResetConference();

            List<UIConferenceBaseUser> users = null;

            lock(m_conferenceListLock)
            {
                users = ConferenceUsers.ToList();
            }

            foreach(var u in users)
            {
                var uiContact = m_contactManager.GetUIContact(u.UserID);
                if (uiContact != null)
                {
                    uiContact.CanInvite = false;
                }
            }

            

        }

        public int NbMenuItem { get { return m_UserMenuItems.Count; } }

        public System.Collections.IEnumerable UserMenuItems { get { return m_UserMenuItems; } }

        /// <summary>
        /// Replaces any entries that share the new command's Id: for example, a second MuteUnmute
        /// entry takes the place of the first. Matches are found on the calling thread, and the
        /// removal and addition happen on the UI thread. A null command is ignored.
        /// </summary>
        public void AddMenu(MenuCommand cmd)
        {
            if (cmd != null)
            {
                var toRemove = m_UserMenuItems.Where(m => m.Id == cmd.Id).ToList();

                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                    {
                        foreach (var i in toRemove)
                        {
                            m_UserMenuItems.Remove(i);
                        }

                        m_UserMenuItems.Add(cmd);
                    });
            }
        }

        /// <summary>
        /// Removes every entry with the same Id on the UI thread. Ids not present and null commands
        /// leave the list unchanged.
        /// </summary>
        public void RemoveMenu(MenuCommand cmd)
        {
            if (cmd != null)
            {
                var toRemove = m_UserMenuItems.Where(m => m.Id == cmd.Id).ToList();

                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                    {
                        foreach (var i in toRemove)
                        {
                            m_UserMenuItems.Remove(i);
                        }
                    });
            }
        }

        /// <summary>
        /// The only mute entry. The IsMuted setter keeps its text and icon current, and
        /// CreateMenuCommand attaches MuteCommand to it.
        /// </summary>
        MenuCommand m_MenuMute = new MenuCommand(MenuCommand.MenuId.MuteUnmute);

        /// <summary>
        /// Called once from LoadTask. It adds to the list directly, without the dispatch or
        /// de-duplication that AddMenu performs.
        /// </summary>
        private void CreateMenuCommand()
        {
            m_MenuMute.ExecuteCommand = MuteCommand;
            m_UserMenuItems.Add(m_MenuMute);
        }

        /// <summary>
        /// Builds a new list on every read, with ten entries named "Notification 0" through
        /// "Notification 9".
        /// </summary>
        public List<Notification> Notifs
        {
            get
            {
                

                var notfis = new List<Notification>();

                for(int i = 0; i < 10; i++)
                {
                    notfis.Add(new Notification() { Name = "Notification " + i.ToString() });
                }
                 
                return notfis;
            }
        }

        /// <summary>
        /// True while no whisper audio change is pending reset. EnterWisperingWith sets it to
        /// false, and StopWispering sets it back, so QuitWispering resets audio at most once.
        /// </summary>
        bool m_HasStopWhisper = true;
        /// <summary>
        /// Clears pending whisper invitations and ends any previous whisper before switching
        /// partners. Every other user's audio is set to WhisperingDown and the partner's to
        /// Whispering before the partner's gain is updated. ConferenceUsers is copied with ToArray
        /// before the loop.
        /// </summary>
        internal void EnterWisperingWith(UIConferenceWhipperUser user)
        {
            m_notificationManager.RemoveAllType<WhisperInvitationRecivedAlert>();

            if (WispperingWith != null)
            {
                WispperingWith.QuitWhispering();
            }
            
            WispperingWith = user;

            Whispering = true;

            m_inset.Whispering = Whispering;

            var toUpdate = ConferenceUsers.Where(u => u != user).ToArray();

            foreach (var u in toUpdate)
            {
                u.Audio = UIConferenceBaseUser.AudioState.WhisperingDown;
            }

            user.Audio = UIConferenceBaseUser.AudioState.Whispering;

            m_HasStopWhisper = false;

            WispperingWith.UpdateAudioGain();
        }

        /// <summary>
        /// Returns every user's audio to Normal and updates the partner's gain. The partner and the
        /// Whispering flag stay set; QuitWispering clears them.
        /// </summary>
        internal void StopWispering()
        {
            var toUpdate = ConferenceUsers.ToArray();

            foreach (var u in toUpdate)
            {
                u.Audio = UIConferenceBaseUser.AudioState.Normal;
            }

            if (WispperingWith != null)
            {
                WispperingWith.UpdateAudioGain();
            }

            m_HasStopWhisper = true;
        }

        /// <summary>
        /// Skips the audio reset if StopWispering already ran, then clears the partner and the
        /// Whispering flags on both this view model and the inset.
        /// </summary>
        internal void QuitWispering()
        {
            if (!m_HasStopWhisper)
            {
                 StopWispering();
            }

            WispperingWith = null;

            Whispering = false;

            m_inset.Whispering = Whispering;
        }

        /// <summary>
        /// Sends the PSTN event on demand each time, unlike the timer's one-shot latch.
        /// </summary>
        public RelayCommand ShowPstn
        {
            get
            {
                return m_ShowPstn ?? (m_ShowPstn = new RelayCommand(() => {
                    CoreEventMessage.Send(CoreEvent.Pstn, Infos);
                }));
            }
        }

        public const string MeetingDetailsPropertyName = "MeetingDetails";
        private UIMeetingDetails m_MeetingDetails = null;
        /// <summary>
        /// The setter owns the previous instance: it unhooks and disposes it before storing the new
        /// one. The new value is subscribed without a null check, so it must not be null; Cleanup
        /// clears the field directly for that reason.
        /// </summary>
        public UIMeetingDetails MeetingDetails
        {
            get
            {
                return m_MeetingDetails;
            }
            set
            {
                if (m_MeetingDetails == value)
                {
                    return;
                }

                if(m_MeetingDetails != null)
                {
                    m_MeetingDetails.OnMeetingEventsAdded -= m_MeetingDetails_OnMeetingEventsAdded;
                    m_MeetingDetails.Dispose();
                }

                m_MeetingDetails = value;

                m_MeetingDetails.OnMeetingEventsAdded += m_MeetingDetails_OnMeetingEventsAdded;

                RaisePropertyChanged(MeetingDetailsPropertyName);
            }
        }

        /// <summary>
        /// Alerts are raised only while the chat view is hidden. From each batch, only the last
        /// MessageReceived event becomes a ChatAlert, so earlier messages in the same batch raise
        /// no alert of their own.
        /// </summary>
        void m_MeetingDetails_OnMeetingEventsAdded(object sender, UIMeetingEventsArgs e)
        {
            if (!ChatView)
            {
                if (e != null && e.Events != null)
                {
                    var msg = e.Events.Where(m => m.Type == UIMeetingType.MessageReceived).LastOrDefault();
                    if (msg != null)
                    {
                        SenfNotification(new ChatAlert()
                                             {
                                                 Contact = msg.Contact,
                                                 Message = msg.Attributes["msg"]
                                             });
                    }
                }  
            }
        }

        public const string ChatViewPropertyName = "ChatView";
        private bool m_ChatView = false;
        /// <summary>
        /// Opening the chat view clears every ChatAlert. Closing it does not bring them back, and
        /// new messages alert again only while it stays closed.
        /// </summary>
        public bool ChatView
        {
            get
            {
               return m_ChatView;
            }
            set
            {
                if (m_ChatView == value)
                {
                    return;
                }

                m_ChatView = value;

                if(m_ChatView)
                {
                    m_notificationManager.RemoveAllType<ChatAlert>();
                }

                RaisePropertyChanged(ChatViewPropertyName);

            }
        }

        public RelayCommand ChatCommand
        {
            get
            {
                return m_ChatCommand ?? (m_ChatCommand = new RelayCommand(() =>
                                                                             {
                                                                                 ChatView = true;
                                                                             }));
            }
        }

        public RelayCommand ConfCommand
        {
            get
            {
                return m_ConfCommand ?? (m_ConfCommand = new RelayCommand(() =>
                                                                              {
                                                                                  ChatView = false;
                                                                              }));
            }
        }

        /// <summary>
        /// Backing fields for the lazily created commands; each getter creates its command on first
        /// read and reuses it afterwards.
        /// </summary>
        private RelayCommand m_LeaveConferenceCommand;
        private RelayCommand m_MuteCommand;
        private RelayCommand m_ToggleMixing;

        private RelayCommand m_ShowPstn = null;

        private RelayCommand m_ChatCommand;
        private RelayCommand m_ConfCommand;
    }
}
