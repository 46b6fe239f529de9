/*
 * Models a live conference on top of BaseConference by keeping its participants in
 * UsersDictionary, which is guarded by locking on the dictionary itself. Server-side joins,
 * leaves, invitations and quality changes turn into entries in that dictionary, and joins and
 * removals also raise user notifications. User actions such as inviting and leaving, and quality
 * requests from the audio session, are sent out as request objects through RequestExecutor. The
 * constructor subscribes to two audio-session events, and Dispose removes those handlers and then
 * disposes the session. Two conferences are equal when their Id values match, and Key exposes that
 * same Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using Dalsavik.IM.API;
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Events;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services;

namespace Dalsavik.IM.Model.Domain.Conferences
{
    internal class Conference : BaseConference, IHasKey<Guid>, IEquatable<Conference>
    {
        readonly IContactRepository m_contactRepository;
        readonly ITimeService m_timeService;

        public Conference(
            IRequestExecutor executor,
            IMappingEngine mappingEngine,
            IEnvironment environment,
            IAudioService audioService,
            IUserSessionHolder userSessionHolder,
            IContactRepository contactRepository,
            ITimeService timeService
        )
            : base(executor, mappingEngine, environment, audioService, userSessionHolder)
        {
            m_contactRepository = contactRepository;
            m_timeService = timeService;
            // These two subscriptions are undone in Dispose(true), just before the session itself
            // is disposed.
            m_audioSession.OnQualityDecreaseRequested += HandleQualityDecreaseRequested;
            m_audioSession.OnQualityUpdateRequested += HandleQualityUpdateRequested;
        }

        internal override string SecurityToken { get; set; }

        internal bool IsStarted { get { return m_audioSession.IsStarted; } }

        internal bool InWhisper
        {
            // This is true as soon as any listed user is whispering, and false when InternalUsers
            // is empty.
            get { return InternalUsers.Any(x => x.IsWhispering); }
        }

        public IEnumerable<ContactInvitation> Invitations { get; set; }

        /// <summary>
        /// Key, Equals and GetHashCode all rest on Id, so lookups by key and by equality agree.
        /// </summary>
        public Guid Key { get { return Id; } }

        public override void Invite(Guid userId, Action<ExecutionCallback> callback)
        {
            // The single id is wrapped in a one-element array, so both overloads send the same
            // InviteUserRequest.
            Invite(new[] { userId }, callback);
        }

        public override void Invite(IEnumerable<Guid> userIds, Action<ExecutionCallback> callback)
        {
            // ToList enumerates userIds once at call time, so a lazy sequence is fixed before the
            // asynchronous dispatch runs; the outcome arrives through callback.
            RequestExecutor.DispatchAsync(
                new InviteUserRequest
                {
                    Conference = this,
                    Guests = userIds.ToList()
                },
                callback);
        }

        public override void Leave(Action<ExecutionCallback> callback)
        {
            RequestExecutor.DispatchAsync(
                new LeaveConferenceRequest
                {
                    Conference = this
                },
                callback);
        }

        internal void ProcessInvitation()
        {
            // A null Invitations does nothing; each invitation is added with notify left false, so
            // UserJoined is not raised for these users.
            if (Invitations != null)
            {
                foreach (ContactInvitation invitation in Invitations)
                {
                    AddPendingUser(invitation.User, invitation.CountDownTimestamp);
                }
            }
        }

        /// <summary>
        /// A known participant, for example one still pending, is promoted to ONAIR with the newly
        /// asked quality. An unknown one is created with both asked and send quality set to
        /// quality, and deviceType defaults to UNKNOWN when it is null. Only the new-user branch
        /// raises UserJoined.
        /// </summary>
        protected override void AddActiveUser(Guid participantId, long ssrc, ConferenceQuality quality, UserDeviceType? deviceType = null)
        {
            BaseConferenceUser user;

            lock (UsersDictionary)
            {
                if (UsersDictionary.TryGetValue(participantId, out user))
                {
                    user.UpdateStatus(ConferenceUserStatus.ONAIR, deviceType, true);
                    user.ChangeAskedQuality(quality);
                }
                else
                {
                    user = new ConferenceUser(RequestExecutor, m_timeService, this)
                    {
                        UserId = participantId,
                        Status = ConferenceUserStatus.ONAIR,
                        AskedCodecQuality = quality,
                        SendCodecQuality = quality,
                        DeviceType = deviceType ?? UserDeviceType.UNKNOWN
                    };
                    UsersDictionary.Add(participantId, user);
                    // The handlers for this event run while the lock on UsersDictionary is held.
                    RaiseUserJoined(new NotificationEventArgs<UserNotification>(new UserNotification(user)));
                }
            }

            // The ssrc is registered outside the lock and in both branches, so a user who was
            // already listed also gets this source attached.
            m_audioSession.AddSource(user, ssrc);
        }

        internal void RemoveActiveUser(Guid participantId)
        {
            BaseConferenceUser user;
            lock (UsersDictionary)
            {
                // An id that is not in the dictionary is ignored and raises no event.
                if (UsersDictionary.TryGetValue(participantId, out user))
                {
                    UsersDictionary.Remove(participantId);
                    RaiseUserRemoved(new NotificationEventArgs<UserNotification>(new UserNotification(user)));
                }
            }
        }

        internal void AddPendingUser(ShortProfile user, long? countDownTimestamp, bool notify = false)
        {
            // The current user is never listed as a pending participant.
            if (IsCurrentUser(user.UserId))
                return;

            lock (UsersDictionary)
            {
                if (UsersDictionary.ContainsKey(user.UserId))
                    return;
            }

            // The profile is built outside the lock, so the lock is released between the duplicate
            // check and the add; the check is repeated under the lock before the add, so a user
            // added by another thread in that gap is left as it is.
            ConferenceUser conferenceUser = BuildUser(user);

            // A countdown of 1500, for example, gives IN_PROGRESS with CountDownTimestamp 1500,
            // while null, 0 or a negative value gives MISSED.
            if (countDownTimestamp.HasValue && countDownTimestamp.Value > 0)
            {
                conferenceUser.Status = ConferenceUserStatus.IN_PROGRESS;
                conferenceUser.CountDownTimestamp = countDownTimestamp.Value;
            }
            else
            {
                conferenceUser.Status = ConferenceUserStatus.MISSED;
            }

            lock (UsersDictionary)
            {
                if (UsersDictionary.ContainsKey(user.UserId))
                    return;
                UsersDictionary.Add(user.UserId, conferenceUser);
            }

            // Callers that add users in bulk, such as ProcessInvitation, leave notify false and so
            // get no UserJoined per user.
            if (notify)
                RaiseUserJoined(new NotificationEventArgs<UserNotification>(new UserNotification(conferenceUser)));
        }

        internal void UpdateUserQuality(Guid userId, ConferenceQuality quality)
        {
            BaseConferenceUser user;
            lock (UsersDictionary)
            {
                // Only the asked quality changes here; SendCodecQuality is left as it is, and an
                // unknown userId is ignored.
                if (UsersDictionary.TryGetValue(userId, out user))
                {
                    user.ChangeAskedQuality(quality);
                }
            }
        }

        protected void HandleQualityDecreaseRequested(object sender, EventArgs e)
        {
            // A decrease request carries the current SendCodecQuality, whereas an update request
            // carries the target quality taken from the event arguments.
            RequestForQualityDecrease(SendCodecQuality);
        }

        protected void HandleQualityUpdateRequested(object sender, ConferenceQualityEventArgs e)
        {
            RequestForQualityUpdate(e.Quality);
        }

        private void RequestForQualityDecrease(ConferenceQuality quality)
        {
            // Quality requests use the synchronous Dispatch with no callback, unlike Invite and
            // Leave, which use DispatchAsync.
            RequestExecutor.Dispatch(
                new DecreaseConferenceQualityRequest
                {
                    Conference = this,
                    Quality = quality,
                });
        }

        private void RequestForQualityUpdate(ConferenceQuality targetQuality)
        {
            RequestExecutor.Dispatch(
                new UpdateConferenceQualityRequest
                {
                    Conference = this,
                    TargetQuality = targetQuality,
                });
        }

        /// <summary>
        /// The contact check comes first, so a known contact always becomes a plain ConferenceUser
        /// with no Profile attached, even if its profile type is External. Otherwise a short
        /// profile of type External or Demo becomes an ExternalConferenceUser, and every other
        /// profile becomes an UnknownConferenceUser that carries it.
        /// </summary>
        private ConferenceUser BuildUser(IBaseProfile profile)
        {
            if (m_contactRepository.FindById(profile.UserId) != null)
                return new ConferenceUser(RequestExecutor, m_timeService, this) { UserId = profile.UserId };

            if (profile is IShortProfile)
            {
                IShortProfile shortProfile = profile as IShortProfile;

                switch (shortProfile.Type)
                {
                    case ProfileType.External:
                    case ProfileType.Demo:
                        return new ExternalConferenceUser(RequestExecutor, m_timeService, this)
                        {
                            UserId = profile.UserId,
                            Profile = profile
                        };
                }
            }

            return new UnknownConferenceUser(RequestExecutor, m_timeService, this)
            {
                UserId = profile.UserId,
                Profile = profile
            };
        }

        #region Equals and GetHashCode implementation

        public bool Equals(Conference other)
        {
            if (ReferenceEquals(null, other))
                return false;
            if (ReferenceEquals(this, other))
                return true;
            return Equals(other.Id, Id);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // Because this is an exact type match, an instance of a subclass never equals a
            // Conference.
            if (obj.GetType() != typeof(Conference))
                return false;
            return Equals((Conference)obj);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public static bool operator ==(Conference left, Conference right)
        {
            // The static object.Equals returns true when both sides are null and false when only
            // one is; otherwise it calls Equals(object) on left.
            return Equals(left, right);
        }

        public static bool operator !=(Conference left, Conference right)
        {
            return !Equals(left, right);
        }

        #endregion

        #region Dispose methods

        #region IDisposable implementation

        protected override void Dispose(bool disposing)
        {
            // When disposing is false, the audio session is neither unsubscribed nor disposed.
            if (disposing)
            {
                m_audioSession.OnQualityDecreaseRequested -= HandleQualityDecreaseRequested;
                m_audioSession.OnQualityUpdateRequested -= HandleQualityUpdateRequested;
                m_audioSession.Dispose();
            }
        }

        #endregion

        #endregion
    }
}
