/*
 * Provides the shared base for a conference: it tracks participants in a dictionary keyed by user
 * id, owns one AudioSession, and raises the conference events. Media negotiation goes through that
 * session. The current user's own offer and answer are exchanged with the server, while other
 * participants get per-participant offers and answers. Participants are added through the abstract
 * AddActiveUser once their answer is handled. Subclasses supply inviting, leaving, adding users
 * and disposal, and reuse the quality and event helpers defined here.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using Dalsavik.IM.API;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Domain.Audio;
using Dalsavik.IM.Model.Domain.Error;
using Dalsavik.IM.Services;
using Dalsavik.Media.Peer;
using log4net;

namespace Dalsavik.IM.Model.Domain.Conferences
{
    internal abstract class BaseConference : IConference, IDisposable
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof (BaseConference));

        private readonly IMappingEngine m_mappingEngine;

        protected readonly IUserSessionHolder m_userSessionHolder;

        protected readonly IRequestExecutor RequestExecutor;

        protected readonly IEnvironment Environment;
        protected readonly IAudioService AudioService;

        /// <summary>
        /// Keyed by user id. Every access in this class locks on this dictionary itself, so code
        /// that touches it must take the same lock.
        /// </summary>
        protected readonly Dictionary<Guid, BaseConferenceUser> UsersDictionary;

        protected readonly AudioSession m_audioSession;

        internal IEnumerable<BaseConferenceUser> InternalUsers
        {
            get
            {
                lock (UsersDictionary)
                {
                    // Returns a copy of the values, so callers can enumerate without holding the
                    // lock and later adds or removals do not affect their list.
                    return new List<BaseConferenceUser>(UsersDictionary.Values);
                }
            }
        }

        internal ConferenceInfos InternalInfos { get; set; }

        internal string ManagerHost { get; set; }

        internal int ManagerPort { get; set; }

        /// <summary>
        /// Virtual, but IsCurrentUser reads m_userSessionHolder.Id directly, so an override changes
        /// only the members that use CurrentUserId.
        /// </summary>
        internal virtual Guid CurrentUserId => m_userSessionHolder.Id;

        internal AudioSession AudioSession => m_audioSession;

        /// <summary>
        /// The base implementation keeps no value and ignores assignments; derived conferences can
        /// override both accessors.
        /// </summary>
        internal virtual string SecurityToken
        {
            get { return ""; }
            set { }
        }

        /// <summary>
        /// Create a new <see cref="BaseConference"/> 
        /// </summary>
        /// <param name="requestExecutor">the request sender</param>
        /// <param name="mappingEngine">dto mapping engine</param>
        /// <param name="environment">the current environment</param>
        /// <param name="audioService">the audio service</param>
        /// <param name="userSessionHolder">user session holder</param>
        protected BaseConference(IRequestExecutor requestExecutor,
            IMappingEngine mappingEngine,
            IEnvironment environment,
            IAudioService audioService,
            IUserSessionHolder userSessionHolder)
        {
            m_userSessionHolder = userSessionHolder;
            // The session receives this conference while the fields assigned below are still
            // unset, so the AudioSession constructor sees them as null.
            m_audioSession = new AudioSession(this);
            m_mappingEngine = mappingEngine;
            RequestExecutor = requestExecutor;
            Environment = environment;
            AudioService = audioService;
            UsersDictionary = new Dictionary<Guid, BaseConferenceUser>();
        }

        /// <see cref="IConference.OnAudioError"/>
        public event EventHandler<NotificationEventArgs<AudioErrorNotification>> OnAudioError;

        /// <see cref="IConference.OnUserCodecQualityChanged"/>
        public event EventHandler<NotificationEventArgs<QualityNotification>> OnUserCodecQualityChanged;

        public event EventHandler<NotificationEventArgs<UserNotification>> OnUserJoined;

        public event EventHandler<NotificationEventArgs<UserNotification>> OnUserRemoved;

        public event EventHandler OnSwitch;

        public event EventHandler<NotificationEventArgs<MediaConnectionLostNotification>> OnNetworkError;


        /// <see cref="IConference.Id"/>
        public Guid Id { get; set; }

        /// <see cref="IConference.IsDemo"/>
        public virtual bool IsDemo => false;

        /// <see cref="IConference.Users"/>
        public IEnumerable<IConferenceUser> Users => InternalUsers;

        /// <see cref="IConference.Infos"/>
        public virtual IConferenceInfos Infos => InternalInfos;

        /// <see cref="IConference.SendCodecQuality"/>
        public ConferenceQuality SendCodecQuality { get; private set; }

        /// <see cref="IConference.AskedCodecQuality"/>
        public ConferenceQuality AskedCodecQuality { get; private set; }

        /// <see cref="IConference.PstnNeeded"/>
        public bool PstnNeeded => m_audioSession.PstnNeeded;

        /// <see cref="IConference.VuMeter"/>
        public double VuMeter => m_audioSession.GetVuMeterLevel(CurrentUserId);

        /// <see cref="IConference.NetworkCodec"/>
        public Media.Audio.NetworkCodec NetworkCodec => m_audioSession.GetNetworkCodec();

        /// <see cref="IConference.Invite(Guid, Action{ExecutionCallback})"/>
        public abstract void Invite(Guid userId, Action<ExecutionCallback> callback);

        /// <see cref="IConference.Invite(IEnumerable{Guid}, Action{ExecutionCallback})"/>
        public abstract void Invite(IEnumerable<Guid> userIds, Action<ExecutionCallback> callback);

        /// <see cref="IConference.Leave(Action{ExecutionCallback})"/>
        public abstract void Leave(Action<ExecutionCallback> callback);

        public void Mute()
        {
            m_audioSession.Mute();
        }

        public void UnMute()
        {
            m_audioSession.UnMute();
        }

        /// <summary>
        /// Sets the asked and send quality to the same value and raises the change event, but does
        /// not call SetCodecQuality, so the session codec is left as it was.
        /// </summary>
        internal void ChangeAskedQuality(ConferenceQuality quality, bool notify)
        {
            AskedCodecQuality = quality;
            SendCodecQuality = quality;
            RaiseOnQualityChanged();
        }

        /// <summary>
        /// The comparison must run before SendCodecQuality is overwritten. For example, with send
        /// at LOW and quality HIGH, the asked quality becomes HIGH; a drop to LOW leaves the asked
        /// quality unchanged. It relies on the enum's declared order.
        /// </summary>
        internal void ChangeSendQuality(ConferenceQuality quality, bool notify)
        {
            // If quality is higher, we asked it
            if (quality > SendCodecQuality)
            {
                AskedCodecQuality = quality;
            }

            // The codec is applied to the session first, then the stored value changes, and only
            // then are listeners notified.
            SetCodecQuality(quality);
            SendCodecQuality = quality;
            RaiseOnQualityChanged();
        }

        protected void HandleAudioError(Exception error)
        {
        }

        protected void HandleNetworkError(Exception error)
        {
        }

        internal void RaiseSwitch()
        {
            if(OnSwitch!=null)
                OnSwitch(this, EventArgs.Empty);
        }

        /// <summary>
        /// The finally block ensures subscribers are notified even if HandleAudioError throws; that
        /// exception still propagates afterwards. The exception is mapped to an AudioError only
        /// when there is at least one subscriber.
        /// </summary>
        internal void RaiseAudioError(Exception exception)
        {
            try
            {
                HandleAudioError(exception);
            }
            finally
            {
                if (OnAudioError != null)
                {
                    var audioError = m_mappingEngine.Map<AudioError>(exception);
                    OnAudioError(this, new NotificationEventArgs<AudioErrorNotification>(new AudioErrorNotification(audioError)));
                }
            }
        }

        /// <summary>
        /// Uses the same pattern as RaiseAudioError: the handler gets the inner error, and
        /// subscribers receive the whole connection-lost object.
        /// </summary>
        internal void RaiseNetworkError(IMediaConnectionLost connectionLost)
        {
            try
            {
                HandleNetworkError(connectionLost.Error);
            }
            finally
            {
                if (OnNetworkError != null)
                {
                    OnNetworkError(this, new NotificationEventArgs<MediaConnectionLostNotification>(new MediaConnectionLostNotification(connectionLost)));
                }
            }
        }

        protected virtual void RaiseUserJoined(NotificationEventArgs<UserNotification> e)
        {
            if (OnUserJoined != null)
                OnUserJoined(this, e);
        }

        protected virtual void RaiseUserRemoved(NotificationEventArgs<UserNotification> e)
        {
            if (OnUserRemoved != null)
                OnUserRemoved(this, e);
        }


        protected virtual void RaiseOnQualityChanged()
        {
            // Reads the send quality once so the notification pairs it with the current asked
            // quality.
            ConferenceQuality quality = SendCodecQuality;
            if (OnUserCodecQualityChanged != null)
            {
                OnUserCodecQualityChanged(this, new NotificationEventArgs<QualityNotification>(new QualityNotification(quality, AskedCodecQuality)));
            }
        }



        internal void InitCoreMedia()
        {
            // Starts the session with whatever settings the audio service holds at this moment.
            m_audioSession.Start(AudioService.CurrentSettings);
        }

        internal void StopCoreMedia()
        {
            m_audioSession.Stop();
        }

        /// <summary>
        /// Returns null for the current user, so callers must expect null; the false flag marks a
        /// participant offer rather than a server one.
        /// </summary>
        internal SdpMessage CreateOfferForParticipant(Guid participantId)
        {
            if (IsCurrentUser(participantId))
            {
                return null;
            }

            return m_audioSession.CreateOffer(participantId, false);
        }

        internal SdpMessage CreateOfferForServer()
        {
            // The server offer is keyed by the current user id, and SetServerAnswer completes it
            // under the same key.
            return m_audioSession.CreateOffer(CurrentUserId, true);
        }

        /// <summary>
        /// The answer is created first, keyed by participant. For the current user, only the send
        /// quality is updated. For anyone else, AddActiveUser runs on a thread-pool task, and
        /// quality defaults to MEDIUM when not given.
        /// </summary>
        internal SdpMessage CreateAnswerForParticipant(Guid participantId, SdpDescription offer, IEnumerable<SdpCandidate> candidates, UserDeviceType? deviceType=null, ConferenceQuality quality=ConferenceQuality.MEDIUM)
        {
            var isCurrentUser = IsCurrentUser(participantId);
            var answer = m_audioSession.CreateAnswer(participantId, new SdpMessage(offer, candidates), isCurrentUser);

            if (isCurrentUser)
            {
                ChangeSendQuality(quality, false);
            }
            else
            {
                // add thoose modifications into a task, because connection may take some time
                Task.Factory.StartNew(() =>
                    {
                        try
                        {
                            // Any failure here is only logged, and the answer has already been
                            // returned before this user is added.
                            AddActiveUser(participantId, offer.Ssrc, quality, deviceType);
                        }
                        catch (Exception e)
                        {
                            Logger.Error("Handle CreateAnswerForParticipant ERROR", e);
                        }
                    }
                    );
            }

            return answer;
        }

        private void SetCodecQuality(ConferenceQuality quality)
        {
            // Guards against a call while the session reference is unset.
            if (m_audioSession != null)
            {
                m_audioSession.SetCodecQuality(quality);
            }
        }

        /// <summary>
        /// The current user's own answer arrives through SetServerAnswer, so it is skipped here.
        /// </summary>
        internal void SetParticipantAnswer(Guid participantId, SdpDescription answer, IEnumerable<SdpCandidate> candidates, ConferenceQuality quality)
        {
            if (IsCurrentUser(participantId))
            {
                return;
            }

            m_audioSession.SetAnswer(participantId, new SdpMessage(answer, candidates));
            // Unlike CreateAnswerForParticipant, this path adds the user synchronously without a
            // device type, and exceptions reach the caller.
            AddActiveUser(participantId, answer.Ssrc, quality);
        }

        /// <summary>
        /// Unknown ids are ignored. For LEFT, the audio source is removed before the status update,
        /// and both steps run under the dictionary lock.
        /// </summary>
        internal void UpdateUser(Guid userId, ConferenceUserStatus status, UserDeviceType? deviceType=null)
        {
            lock (UsersDictionary)
            {
                BaseConferenceUser user;
                if (UsersDictionary.TryGetValue(userId, out user))
                {
                    if(status == ConferenceUserStatus.LEFT)
                        m_audioSession.RemoveSource(user);

                    user.UpdateStatus(status,deviceType, true);
                }
            }
        }

        /// <summary>
        /// Removes only the user's audio source; the entry stays in the dictionary and its status
        /// is unchanged.
        /// </summary>
        internal void SwitchUser(Guid userId)
        {
            lock (UsersDictionary)
            {
                BaseConferenceUser user;
                if (UsersDictionary.TryGetValue(userId, out user))
                {
                    m_audioSession.RemoveSource(user);
                }
            }
        }

        internal bool ContaintUser(Guid userId)
        {
            lock (UsersDictionary)
            {
                return UsersDictionary.ContainsKey(userId);
            }
        }

        /// <summary>
        /// Completes the negotiation started by CreateOfferForServer, under the current user id.
        /// </summary>
        internal void SetServerAnswer(SdpDescription answer, IEnumerable<SdpCandidate> candidates)
        {
            m_audioSession.SetAnswer(CurrentUserId, new SdpMessage(answer, candidates));
        }

        protected bool IsCurrentUser(Guid userId)
        {
            return m_userSessionHolder.Id == userId;
        }

        /// <summary>
        /// Called both synchronously from SetParticipantAnswer and from a thread-pool task in
        /// CreateAnswerForParticipant, so it can run alongside the locked methods above.
        /// </summary>
        protected abstract void AddActiveUser(Guid participantId, long ssrc, ConferenceQuality quality, UserDeviceType? deviceType= null);

        /// <summary>
        /// Runs the subclass cleanup with disposing set to true and then suppresses finalization
        /// for this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected abstract void Dispose(bool disposing);
    }
}
