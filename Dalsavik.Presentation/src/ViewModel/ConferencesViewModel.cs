/*
 * Coordinates the single active conference for the presentation layer. It reacts to invite-users
 * messages, incoming invitations and conference state messages, and starts conferences, chats and
 * demo conferences through the conference and meetings services. The active ConferenceViewModel is
 * kept both in m_currentConf and in the SimpleIoc container, keyed by the conference id string. A
 * creation request runs from CreateConference through meeting creation and the service call to its
 * callback, then to SetCurentConference and RegisterConference, which disposes the previous
 * conference before storing the new one. CreateConferenceInProgress blocks overlapping conference
 * and demo creation until a callback runs or a step throws.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.IM.API;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Results;
using Dalsavik.Presentation.Data;
using Dalsavik.Presentation.Data.Meetings;
using Dalsavik.Presentation.Enums;
using Dalsavik.Presentation.Messages;
using Dalsavik.Presentation.Messages.Contents;

namespace Dalsavik.Presentation.ViewModel
{
    /// <summary>
    /// This class contains properties that a View can data bind to.
    /// <para>
    /// See http://www.galasoft.ch/mvvm/getstarted
    /// </para>
    /// <para>
    /// You can also use Blend to data bind with the tool's support.
    /// </para>
    /// <para>
    /// See http://www.galasoft.ch/mvvm/getstarted
    /// </para>
    /// </summary>
    public class ConferencesViewModel : DisposableViewModelBase
    {
        public const string CreateConferenceInProgressPropertyName = "CreateConferenceInProgress";

        /// <summary>
        /// Shared by all instances; expected IM failures are logged at Info level, unexpected ones
        /// at Error.
        /// </summary>
        private static ILog _log = LogManager.GetLogger(typeof(ConferencesViewModel));
        
        private IConferenceService m_conferenceService;

        /// <summary>
        /// The conference that RegisterConference created most recently; ResetConference disposes
        /// it, unregisters it from the container and sets it back to null.
        /// </summary>
        private ConferenceViewModel m_currentConf;
        internal ConferenceViewModel CurrentConf { get { return m_currentConf; } }

        /// <summary>
        /// Set only after a conference has been registered and activated, and cleared by
        /// ResetConference; null means no conference is active, which OnInviteUsersMessage uses to
        /// choose between inviting and creating.
        /// </summary>
        public string CurentConferenceID { get; private set; }

        private MeetingsViewModel m_meetingsModel;

        public ConferencesViewModel(IConferenceService confService, MeetingsViewModel meetingsService)
        {
            // Audio device configuration is loaded before any handler is registered, so an
            // invitation or creation that arrives later finds it in place.
            ViewModelLocator.Instance.AudioDevices.LoadConfiguration();

            CurentConferenceID = null;
            
            m_currentConf = null;

            m_conferenceService = confService;
            m_meetingsModel = meetingsService;

            // Each subscription made here is removed in RemoveEvent; a handler added here without
            // a matching removal there would keep this instance reachable after disposal.
            ConferenceStateMessage.Register(this, ConferenceStateMessageProcess);
            
            Messenger.Default.Register<InviteUsersMessage>(this, OnInviteUsersMessage);
            m_conferenceService.OnInvitationReceived += m_conferenceService_OnInvitation;
        }

        protected override void RemoveEvent()
        {
            Messenger.Default.Unregister<InviteUsersMessage>(this);
            m_conferenceService.OnInvitationReceived -= m_conferenceService_OnInvitation;
            ConferenceStateMessage.UnRegister(this);
        }

        /// <summary>
        /// Forwards a contact update to the active conference only; when no conference is active
        /// the update is dropped.
        /// </summary>
        public void UpdateInConfUser(UIContact c)
        {
            if (m_currentConf != null)
            {
                m_currentConf.UpadteUserConference(c);
            }
        }

        private void ConferenceStateMessageProcess(ConferenceStateMessage msg)
        {
            // Leaving and switching both tear down the current conference the same way, so a later
            // RegisterConference starts from an empty state.
            switch (msg.State)
            {
                case ConferenceState.Leaved:
                    ResetConference();
                    break;

                case ConferenceState.Switched:
                    ResetConference();
                    break;

                // Asked for by the demo's history entry and the demo help tip.
                case ConferenceState.CreatingDemo:
                    CreateDemoConference(string.Empty);
                    break;
            }
        }

        /// <summary>
        /// Chooses one of three paths: a chat request always becomes a meeting chat, an active
        /// conference gets the contacts invited into it, and otherwise a new conference is created
        /// with the contacts and emails.
        /// </summary>
        private void OnInviteUsersMessage(InviteUsersMessage msg)
        {
            if(msg.Chat)
            {
                CreateChat("Conf de test", msg.Contacts, msg.Emails);
                return;
            }

            if (CurentConferenceID != null)
            {
                InviteUsers(msg.Contacts.ToList());
                return;
            }

            CreateConference("Conf de test", msg.Contacts, msg.Emails);
        }
        #region public methods

        //============================ public MANAGEMENT ===========================
        private void InviteUsers(List<UIContact> users)
        {
            // Resolves the active conference from the container by CurentConferenceID rather than
            // through m_currentConf.
            ConferenceViewModel conf = SimpleIoc.Default.GetInstance<ConferenceViewModel>(CurentConferenceID);
            
            foreach (UIContact c in users)
            {
                // Contacts are marked as no longer invitable before the invitation is sent, so the
                // UI cannot invite them twice while the request is pending.
                c.CanInvite = false;
            }

            conf.InviteUser(users.Select(x => x.UserID));
        }

        public void LeaveCurrentConference()
        {
            ConferenceViewModel conf = SimpleIoc.Default.GetInstance<ConferenceViewModel>(CurentConferenceID);
            if (conf != null)
            {
                conf.LeaveConference();
            }
        }

        public void LeaveCurrentWhisper()
        {
            ConferenceViewModel conf = SimpleIoc.Default.GetInstance<ConferenceViewModel>(CurentConferenceID);
            // Only acts while the active conference has a whisper partner, by running that
            // partner's quit-whisper command.
            if (conf != null && conf.WispperingWith != null)
            {
                conf.WispperingWith.QuitWhisperCommand.Execute(null);
            }
        }

        #endregion //public methods

        #region private methods

        //=============================== PRIVATE METHODS=====================================

        /// <summary>
        /// Register a new conference dalsavik.If needed create the view model associated
        /// </summary>
        /// <param name="conference">the conference to register</param>
        /// <returns>the viewModel of this conference</returns>
        private ConferenceViewModel RegisterConference(IConference conference)
        {
            string confId = conference.Id.ToString();
            
            ConferenceViewModel conf = null;
            // A conference already created in the container is returned as it is, without
            // resetting or replacing m_currentConf; only a new id causes the previous conference
            // to be disposed.
            if (!SimpleIoc.Default.ContainsCreated<ConferenceViewModel>(confId))
            {
                conf = new ConferenceViewModel(conference, ViewModelLocator.Instance.ContactManager);
                
                // Reset happens after the new view model is built but before it is stored, so the
                // old conference is unregistered and disposed while m_currentConf still points at
                // it.
                ResetConference();
        
                m_currentConf = conf;

                // The factory returns the same instance every time, so later lookups by this id
                // get this exact view model until ResetConference unregisters it.
                SimpleIoc.Default.Register(() => { return conf; }, confId);
            }
            else
            {
                conf = SimpleIoc.Default.GetInstance<ConferenceViewModel>(confId);
            }

            return conf;
        }

        private void AlertInputDevice()
        {
            // Shows a single-button dialog whose result handler does nothing; the message only
            // informs the user that no input device is available.
            DialogActionsMessage actions = DialogActionsMessage.Ok;
            actions.Result = res => { return; };

            new UIContactsListMessage 
            {MessageAction = actions ,Content =  new AudioExceptionMessageContent(AudioExceptionMessageContent.AudioEvent.NoInputDevice) }.ShowMessage();
        }

        private void ResetConference()
        {
            CurentConferenceID = null;

            if (CurrentConf != null)
            {
                // Unregistering before Dispose removes the disposed view model from the container,
                // so later lookups by id cannot return it.
                SimpleIoc.Default.Unregister<ConferenceViewModel>(CurrentConf.Id);
                CurrentConf.Dispose();
                m_currentConf = null;
            }
        }
        
        private void m_conferenceService_OnInvitation(object sender, NotificationEventArgs<InvitationNotification> invit)
        {
            // An invitation for the conference already active is ignored, so no incoming-call
            // prompt appears for a call the user is already in.
            if (CurrentConf != null && CurrentConf.Conference != null && invit.Notification.Invitation.ConferenceId == CurrentConf.Conference.Id)
            {
                return;
            }

            Guid myguid = ViewModelLocator.Instance.Profile.UserID;
            Guid inviterid = invit.Notification.Invitation.Inviter;

            UIBaseContact inviter = ViewModelLocator.Instance.ContactManager.GetContact(inviterid);


            UIContactsListMessage msg = new UIContactsListMessage();
            InviteActionsMessage actions = new InviteActionsMessage();
            msg.MessageAction = actions;

            // Chat invitations and call invitations share the same message type and differ only in
            // the event used for the prompt.
            UIConferenceMessageContent.ConferenceEvent confEvent = invit.Notification.Invitation.Infos.Type == ConferenceType.Chat ? 
                UIConferenceMessageContent.ConferenceEvent.Chat : UIConferenceMessageContent.ConferenceEvent.IncomingCall;
            UIConferenceMessageContent content = 
                new UIConferenceMessageContent(null, inviter, confEvent);

            // The guest list shown to the user leaves out both the local user and the inviter,
            // since the inviter is already shown separately as the message's contact.
            IEnumerable<Guid> guests = invit.Notification.Invitation.Guests.Where(g => g != myguid && g != inviterid);
            content.Guests = new ContactsCollection (guests);
            content.Infos = new UIConferenceInfo(invit.Notification.Invitation.Infos);
            msg.Content = content;


            // If the inviter cancels before the user answers, the prompt is marked outdated
            // instead of being left open.
            invit.Notification.Invitation.OnInvitationCanceled += (a, e) =>
            {
                msg.SendOutDated(this);
            };
            
            actions.Result = (res) =>
            {
                try
                {
                    switch (res)
                    {
                        case InviteAction.Accept:
                            // An outgoing call in progress is ended before accepting, so the
                            // accepted conference can replace it.
                            if (m_currentConf != null)
                            {
                                ConferenceEventMessage.Send(CurrentConf.Id, ConferenceEvent.EndCalling);
                            }
                            invit.Notification.Invitation.Accept(x =>
                            {
                                try
                                {
                                    // Creating is announced before SetCurentConference, so
                                    // listeners see the transition before the new conference is
                                    // registered and activated.
                                    ConferenceStateMessage.Send(null, ConferenceState.Creating);
                                    SetCurentConference(x.Result.Conference);
                                }
                                catch (IMException imex)
                                {
                                    // A missing audio input gets a dialog for the user in addition
                                    // to the error state; other IM exceptions only set the error
                                    // state and are logged.
                                    if (imex is AudioSessionException)
                                    {
                                        AlertInputDevice();
                                    }

                                    ConferenceStateMessage.Send(null, ConferenceState.Error);
                                    _log.Info("OnInvitation failed", imex);
                                }
                                catch (Exception ex)
                                {
                                    ConferenceStateMessage.Send(null, ConferenceState.Error);
                                    _log.Error("OnInvitation failed", ex);
                                }
                            });
                            break;
                        case InviteAction.Decline:
                            // Decline and Later pass empty callbacks, so their results are not
                            // processed here.
                            invit.Notification.Invitation.Decline(ret => { });
                            break;
                        case InviteAction.Later:
                            invit.Notification.Invitation.Later(ret => { });
                            break;
                    }
                }
                catch (Exception)
                {
                }
            };

            msg.ShowMessage();
        }

        internal void SetCurentConference(IConference conf)
        {
            // The core state switches to InConference before the view model is registered, so
            // listeners of that state run first.
            CoreStateMessage.Send(CoreState.InConference);

            // Order matters: RegisterConference may call ResetConference, which clears
            // CurentConferenceID, so the id is assigned only afterwards; assigning it earlier
            // would leave it null for a new conference.
            ConferenceViewModel conference = RegisterConference(conf);
            CurentConferenceID = conf.Id.ToString();
            conference.Activate();
        }

        #endregion //private methods

        #region create

        /// <summary>
        /// Guard flag for conference and demo creation; every failure path and each service
        /// callback sets it back to false.
        /// </summary>
        bool m_CreateConferenceInProgress;

        public bool CreateConferenceInProgress
        {
            get
            {
                return m_CreateConferenceInProgress;
            }
            set
            {
                // The change notification is raised only when the value actually changes, so
                // setting the same value twice does not trigger bound views.
                if (m_CreateConferenceInProgress == value)
                {
                    return;
                }

                m_CreateConferenceInProgress = value;
                RaisePropertyChanged(CreateConferenceInProgressPropertyName);
            }
        }

        /// <summary>
        /// Resolves ids to contacts, keeps only UIContact entries and forwards an empty email list,
        /// so internalCreateConference later takes the plain CreateConference branch rather than
        /// the meet-now one.
        /// </summary>
        public void CreateConference(string name, IEnumerable<Guid> contacts, Action<bool> done = null)
        {
            IEnumerable<UIBaseContact> conts = ViewModelLocator.Instance.ContactManager.GetOrCreateContacts(contacts);
            IEnumerable<UIContact> c = conts.Where(x => x is UIContact).Cast<UIContact>();
            
            CreateConference(name, c, new List<string>(),  done);
        }

        public void CreateChat(string name, IEnumerable<UIContact> contacts, IEnumerable<string> emails, Action<bool> done = null)
        {
            var con = contacts.ToList();

            // Requests with more than seven contacts return silently; for example, eight contacts
            // create nothing. Chats do not use the CreateConferenceInProgress guard.
            if (con.Count > 7)
            {
                return;
            }

            IEnumerable<Guid> guests = con.Select(c=>c.UserID);

            UIMeeting meet = m_meetingsModel.CreateMeeting(guests, emails);
            // The chat event is sent only when the meetings model actually returned a meeting.
            if(meet != null)
            {
                CoreEventMessage.Send(CoreEvent.Chat, meet);
            }
        }

        public void CreateConference(string name, IEnumerable<UIContact> contacts, IEnumerable<string> emails, Action<bool> done = null)
        {
            // A second request while one is running is dropped; otherwise the flag is raised here
            // and must be cleared on every exit below.
            if (CreateConferenceInProgress)
                return;
            else
                CreateConferenceInProgress = true;

            var con = contacts.ToList();

            // More than seven contacts is refused, and the guard flag is cleared so that a later
            // request can proceed.
            if (con.Count > 7)
            {
                CreateConferenceInProgress = false;
                return;
            }
            // If at least one guest is online the UI shows a calling state; when all guests are
            // offline it shows the plain creating state instead.
            if (con.Any(x => x.Presence != PresenceState.OffLine))
            {
                ConferenceEventMessage.Send(null, ConferenceEvent.Calling);
            }
            else
            {
                ConferenceStateMessage.Send(null, ConferenceState.Creating);
            }

            IEnumerable<Guid> guests = con.Select(c=>c.UserID);
            
            Guid MeetingId;
            try
            {
                // The meeting is created first because its id is what the conference service uses
                // to create the conference; a failure here ends the request before the service is
                // called.
                MeetingId = m_meetingsModel.CreateMeetingInternal(guests, emails, true).Id;
            }
            catch (Exception ex)
            {
                _log.Error("CreateConference error", ex);
                ConferenceStateMessage.Send(null, ConferenceState.Error);
                CreateConferenceInProgress = false;
                if (done != null)
                    done(false);
                return;
            }
            internalCreateConference(MeetingId, guests, emails, done);
        }

        private void internalCreateConference(Guid meetingID, IEnumerable<Guid> contacts, IEnumerable<string> emails,  Action<bool> done = null)
        {
            try
            {
                // Any email address selects the meet-now variant, which also receives the emails;
                // a null or empty list uses the plain conference call with guest ids only.
                if (emails != null && emails.Any())
                {
                    m_conferenceService.CreateMeetNowConference(meetingID, contacts, emails, result => { ParseResultCreateConf(result, done); });
                }
                else
                {
                    m_conferenceService.CreateConference(meetingID, contacts, result => { ParseResultCreateConf(result, done); });
                }
            }
            catch (Exception ex)
            {
                _log.Error("internalCreateConference error", ex);
                ConferenceStateMessage.Send(null, ConferenceState.Error);
                CreateConferenceInProgress = false;
                if (done != null)
                    done(false);
            }
        }

        /// <summary>
        /// Handles the creation callback: registers and activates the returned conference and then
        /// reports true to the caller, or reports false after an error state; reading
        /// result.Result.Conference is inside the try, so a bad result also ends up in the error
        /// path.
        /// </summary>
        private void ParseResultCreateConf(ExecutionCallback<ConferenceResult> result, Action<bool> done)
        {
            try
            {
                try
                {
                    SetCurentConference(result.Result.Conference);

                    if (done != null)
                        done(true);
                }
                catch (IMException imex)
                {
                    if (imex is AudioSessionException)
                    {
                        AlertInputDevice();
                    }

                    _log.Info("CreateConference failed", imex);
                    ConferenceStateMessage.Send(null, ConferenceState.Error);
                    if (done != null)
                        done(false);
                }
                catch (Exception ex)
                {
                    _log.Error("CreateConference failed", ex);
                    ConferenceStateMessage.Send(null, ConferenceState.Error);
                    if (done != null)
                        done(false);
                }
            }
            finally
            {
                // The guard flag is cleared whatever the outcome, including exceptions that the
                // inner catches do not handle.
                CreateConferenceInProgress = false;
            }
        }
        
        
        public void CreateDemoConference(string name)
        {
            if (CreateConferenceInProgress)
                return;
            else
                CreateConferenceInProgress = true;

            // Unlike the normal creation path, the demo always clears the current conference
            // before starting, even before the service answers.
            ResetConference();

            // Both the calling event and the creating state are sent, without checking any
            // contacts' presence.
            ConferenceEventMessage.Send(null, ConferenceEvent.Calling);
            ConferenceStateMessage.Send(null, ConferenceState.Creating);
            try
            {
                
                m_conferenceService.CreateDemoConference(result =>
                    {
                        try
                        {
                            try
                            {
                                SetCurentConference(result.Result.Conference);
                            }
                            catch (IMException imex)
                            {
                                if (imex is AudioSessionException)
                                {
                                    AlertInputDevice();
                                }

                                _log.Info("CreateConference failed", imex);
                                ConferenceStateMessage.Send(null, ConferenceState.Error);
                            }
                            catch (Exception ex)
                            {
                                _log.Error("CreateConference", ex);
                                ConferenceStateMessage.Send(null, ConferenceState.Error);
                            }
                        }
                        finally
                        {
                            // Clears the guard when the demo callback finishes; the outer catch
                            // clears it when the request fails to start.
                            CreateConferenceInProgress = false;
                        }
                    }
                );
            }
            catch (Exception ex)
            {
                _log.Error("CreateConference", ex);
                ConferenceStateMessage.Send(null, ConferenceState.Error);
                CreateConferenceInProgress = false;
            }
        }



        #endregion

        #region width for view

        public const string ContactsWidthPropertyName = "ContactsWidth";

        /// <summary>
        /// Default width of 300 until the view sets another value.
        /// </summary>
        private double m_ContactsWitdh = 300;

        public double ContactsWidth
        {
            get
            {
                return m_ContactsWitdh;
            }
            set
            {
                if (m_ContactsWitdh == value)
                {
                    return;
                }

                m_ContactsWitdh = value;
                RaisePropertyChanged(ContactsWidthPropertyName);
            }
        }

        private RelayCommand m_closeCommand;
        public RelayCommand CloseComnand
        {
            get
            {
                return m_closeCommand ?? (m_closeCommand = new RelayCommand(
                    () =>
                                    {
                                        // Sends one LogoutMessage(false) for each
                                        // ConferenceViewModel instance the container holds, so no
                                        // message is sent when no conference is registered.
                                        foreach (ConferenceViewModel c in SimpleIoc.Default.GetAllInstances<ConferenceViewModel>())
                                        {
                                            Messenger.Default.Send(new LogoutMessage(false));
                                        }
                                    }));
            }
        }

        #endregion
    }
}
