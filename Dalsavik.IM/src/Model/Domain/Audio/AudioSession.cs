/*
 * Manages one MediaAPI instance for a conference's audio. Start creates it and hooks its error and
 * quality events; Stop detaches every active remote user and the local peer, then disposes it;
 * Dispose only releases it. Remote users live in m_activeUsers, keyed by user id. Adding a user
 * swaps its AudioState to an ActiveUserState, and removing one drops the MediaAPI peer and swaps
 * back to a PendingUserState, with CopyFrom carrying the old state over each time. While MediaAPI
 * is absent most calls do nothing or return a default, but Start-twice and the SDP methods throw.
 */
using System;
using System.Collections.Generic;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.IM.Model.Events;
using Dalsavik.Media;
using Dalsavik.Media.Audio;
using Dalsavik.Media.Event;
using Dalsavik.Media.Peer;
using Dalsavik.Media.Settings;

namespace Dalsavik.IM.Model.Domain.Audio
{
    internal class AudioSession : IDisposable
    {
        private readonly BaseConference                           m_conference;
        private readonly Guid                                     m_localUser;
        /// <summary>
        /// Remote users currently added as sources. Also the lock object guarding this dictionary
        /// and the per-user MediaAPI calls made after a membership check.
        /// </summary>
        private readonly Dictionary<Guid, BaseConferenceUser> m_activeUsers;

        /// <summary>
        /// Null means not started. IsStarted and the guard at the top of most methods test this
        /// field.
        /// </summary>
        private MediaAPI m_mediaApi;

        public AudioSession( BaseConference conference )
        {
            m_conference = conference;
            // Captured once here. It is the peer id MediaAPI is created with and removed by in
            // Stop, and GetVuMeterLevel uses it to choose the local meter.
            m_localUser  = m_conference.CurrentUserId;
            m_activeUsers = new Dictionary<Guid, BaseConferenceUser>();
        }

        public bool IsStarted
        {
            get { return m_mediaApi != null; }
        }

        /// <summary>
        /// Reports false when no MediaAPI exists instead of throwing.
        /// </summary>
        public bool PstnNeeded
        {
            get
            {
                if ( m_mediaApi == null )
                    return false;
                return m_mediaApi.PstnNeeded;
            }
        }

        /// <summary>
        /// Both events start with an empty handler, so raising them works with no subscribers.
        /// </summary>
        public event EventHandler<EventArgs> OnQualityDecreaseRequested = delegate{};
        public event EventHandler<ConferenceQualityEventArgs> OnQualityUpdateRequested = delegate{};

        /// <summary>
        /// Throws if already started, so Stop or Dispose must run before a second Start. MediaAPI
        /// is named by the local user's id string.
        /// </summary>
        public void Start( IAudioSettings audioSettings )
        {
            if ( m_mediaApi != null )
                throw new InvalidOperationException( "Cannot start Media API twice" );

            m_mediaApi = new MediaAPI( m_localUser.ToString(), audioSettings );

            m_mediaApi.OnCriticalError    += OnCriticalError;
            m_mediaApi.OnQualityDecreased += OnQualityDecreased;
        }

        /// <summary>
        /// Does nothing when not started. Each active user is detached and reset to pending before
        /// the dictionary is cleared. Then the local peer is removed and MediaAPI released, after
        /// which Start may be called again.
        /// </summary>
        public void Stop()
        {
            if ( m_mediaApi == null )
                return;

            lock ( m_activeUsers )
            {
                foreach (var userWrapper in m_activeUsers.Values)
                    DoRemoveSource( userWrapper );

                m_activeUsers.Clear();
            }

            m_mediaApi.RemovePeer( m_localUser.ToString() );

            ReleaseMediaApi();
        }

        /// <summary>
        /// Ignored when not started or when the user id is already present, so a repeated call
        /// keeps the first ssrc. Only the user's AudioState and this dictionary change here; no
        /// MediaAPI call is made.
        /// </summary>
        public void AddSource( BaseConferenceUser user, Int64 ssrc )
        {
            if ( m_mediaApi == null )
                return;

            lock ( m_activeUsers )
            {
                if ( !m_activeUsers.ContainsKey( user.UserId ) )
                {
                    m_activeUsers.Add( user.UserId, user );

                    DoAddSource( user, ssrc );
                }
            }
        }

        /// <summary>
        /// Ignored when not started or when the user is not active. The peer is removed before the
        /// dictionary entry goes.
        /// </summary>
        public void RemoveSource( BaseConferenceUser user )
        {
            if ( m_mediaApi == null )
                return;

            lock (m_activeUsers)
            {
                if (m_activeUsers.ContainsKey(user.UserId))
                {
                    DoRemoveSource( user );

                    m_activeUsers.Remove( user.UserId );
                }
            }
        }

        /// <summary>
        /// Unlike the per-user setters, the SDP methods throw when not started. The Guid's string
        /// form is the MediaAPI peer id.
        /// </summary>
        public SdpMessage CreateOffer( Guid user, bool master )
        {
            if ( m_mediaApi == null )
                throw new InvalidOperationException( "Cannot create offer while MediaAPI is not started" );

            return m_mediaApi.CreateOfferForPeer( user.ToString(), master );
        }

        /// <summary>
        /// The peer is added from the answer's description ssrc, description and candidates.
        /// m_activeUsers is not touched; AddSource handles that separately.
        /// </summary>
        public void SetAnswer( Guid user, SdpMessage answer )
        {
            if ( m_mediaApi == null )
                throw new InvalidOperationException( "Cannot set answer while MediaAPI is not started" );

            m_mediaApi.AddPeerFromAnswer( user.ToString(),
                                          answer.Description.Ssrc,
                                          answer.Description,
                                          answer.Candidates );
        }

        /// <summary>
        /// The ssrc, description and candidates of the remote offer build the answer, and master is
        /// passed through unchanged.
        /// </summary>
        public SdpMessage CreateAnswer( Guid user, SdpMessage offer, bool master )
        {
            if ( m_mediaApi == null )
                throw new InvalidOperationException( "Cannot create answer while MediaAPI is not started" );

            return m_mediaApi.CreateAnswerForPeer( user.ToString(),
                                                   offer.Description.Ssrc,
                                                   offer.Description,
                                                   offer.Candidates, master );
        }

        /// <summary>
        /// The local user is always read from the local meter. Remote users are read only if
        /// active. Anyone else, or a stopped session, gets 0.
        /// </summary>
        public double GetVuMeterLevel( Guid user )
        {
            if ( m_mediaApi == null )
                return 0;

            if ( user == m_localUser )
                return m_mediaApi.GetLocalVuMeterLevel();

            lock ( m_activeUsers )
            {
                if ( m_activeUsers.ContainsKey( user ) )
                    return m_mediaApi.GetPeerVuMeterLevel( user.ToString() );
            }

            return 0;
        }

        /// <summary>
        /// Returns null both when not started and when the user is not active.
        /// </summary>
        public ReceiverNetworkStatistics GetPeerNetworkStatistics( Guid user )
        {
            if ( m_mediaApi == null )
                return null;

            ReceiverNetworkStatistics networkStatistics = null;
            lock ( m_activeUsers )
            {
                if ( m_activeUsers.ContainsKey( user ) )
                    networkStatistics = m_mediaApi.GetPeerNetworkReporting( user.ToString() );
            }
            return networkStatistics;
        }

        /// <summary>
        /// Takes no user, and returns null when not started.
        /// </summary>
        public NetworkCodec GetNetworkCodec()
        {
            if ( m_mediaApi != null )
                return m_mediaApi.GetPeerNetworkCodec();
            return null;
        }

        public void UpdatePosition( Guid user, double angle, double distance )
        {
            if ( m_mediaApi == null )
                return;

            lock ( m_activeUsers )
            {
                if ( m_activeUsers.ContainsKey( user ) )
                    m_mediaApi.ChangePeerPosition( user.ToString(), angle, distance );
            }
        }

        /// <summary>
        /// Same as the overload above, but also passes a gain.
        /// </summary>
        public void UpdatePosition( Guid user, double angle, double distance, float gain )
        {
            if ( m_mediaApi == null )
                return;

            lock ( m_activeUsers )
            {
                if ( m_activeUsers.ContainsKey( user ) )
                    m_mediaApi.ChangePeerPosition( user.ToString(), angle, distance, gain );
            }
        }

        /// <summary>
        /// Only users in the active set are changed; others are silently ignored.
        /// </summary>
        public void UpdateGain( Guid user, float gain )
        {
            if (m_mediaApi == null)
                return;

            lock (m_activeUsers)
            {
                if (m_activeUsers.ContainsKey(user))
                    m_mediaApi.ChangePeerGain(user.ToString(), gain);
            }
        }

        public void UpdateVolume( Guid user, float volume )
        {
            if ( m_mediaApi == null )
                return;

            lock ( m_activeUsers )
            {
                if ( m_activeUsers.ContainsKey( user ) )
                    m_mediaApi.ChangeVolume( user.ToString(), volume );
            }
        }

        /// <summary>
        /// Acts on local recording, not on any remote peer.
        /// </summary>
        public void Mute()
        {
            if ( m_mediaApi == null )
                return;
            m_mediaApi.MuteRecording();
        }

        public void UnMute()
        {
            if ( m_mediaApi == null )
                return;
            m_mediaApi.UnMuteRecording();
        }

        public void SetCodecQuality( ConferenceQuality quality )
        {
            if ( m_mediaApi == null )
                return;
            // Passes the enum's underlying numeric value to MediaAPI.
            m_mediaApi.SetCodecQuality( (Int32)quality );
        }

        public void SetOpusCustomProperties( Int32 type, Int32 value )
        {
            if ( m_mediaApi == null )
                return;
            m_mediaApi.SetOpusCustomProperties( type, value );
        }

        /// <summary>
        /// Forwards MediaAPI's decrease only while at least one remote user is active. The lock is
        /// released before the event is raised, so handlers run outside it.
        /// </summary>
        protected virtual void OnQualityDecreased( Object sender, EventArgs args )
        {
            lock ( m_activeUsers )
            {
                if ( m_activeUsers.Count == 0 )
                    return;
            }
            NotifyQualityDecreaseRequested();
        }

        /// <summary>
        /// Empty; subclasses may override it to react to MediaAPI critical errors.
        /// </summary>
        protected virtual void OnCriticalError(Object sender, CriticalErrorEventArgs criticalErrorEventArgs)
        {
        }

        /// <summary>
        /// With no active users, neither the codec is changed nor the event raised. Otherwise the
        /// codec quality is set first, then the update event carries the same quality.
        /// </summary>
        internal void SetAndRequestQuality( ConferenceQuality quality )
        {
            lock ( m_activeUsers )
            {
                if ( m_activeUsers.Count == 0 )
                    return;
            }

            SetCodecQuality( quality );
            NotifyQualityUpdateRequested( quality );
        }

        /// <summary>
        /// The previous state is read before replacement so CopyFrom can carry it into the new
        /// ActiveUserState. Callers hold the lock on m_activeUsers.
        /// </summary>
        private void DoAddSource( BaseConferenceUser user, Int64 ssrc )
        {
            IAudioUserState state = user.AudioState;

            user.AudioState = new ActiveUserState( this, user.UserId, ssrc );
            user.AudioState.CopyFrom( state );
        }

        /// <summary>
        /// Removes the MediaAPI peer and resets state, but leaves the dictionary entry to the
        /// caller.
        /// </summary>
        private void DoRemoveSource( BaseConferenceUser user )
        {
            m_mediaApi.RemovePeer( user.UserId.ToString() );

            IAudioUserState state = user.AudioState;
            user.AudioState = new PendingUserState();
            user.AudioState.CopyFrom( state );
        }

        private void NotifyQualityDecreaseRequested()
        {
            // Copied to a local so the invoked handler list cannot change between the check and
            // the call.
            EventHandler<EventArgs> receiversDelegate = OnQualityDecreaseRequested;
            if (receiversDelegate != null)
                receiversDelegate(this, EventArgs.Empty);
        }

        private void NotifyQualityUpdateRequested( ConferenceQuality quality )
        {
            EventHandler<ConferenceQualityEventArgs> receiversDelegate = OnQualityUpdateRequested;
            if (receiversDelegate != null)
                receiversDelegate(this, new ConferenceQualityEventArgs(quality));
        }

        /// <summary>
        /// Handlers are unsubscribed before disposal, and the field is nulled. A second call, or
        /// Dispose after Stop, then returns at once.
        /// </summary>
        private void ReleaseMediaApi()
        {
            if ( m_mediaApi == null )
                return;

            m_mediaApi.OnCriticalError    -= OnCriticalError;
            m_mediaApi.OnQualityDecreased -= OnQualityDecreased;

            m_mediaApi.Dispose();
            m_mediaApi = null;
        }

        /// <summary>
        /// Dispose only releases MediaAPI. Unlike Stop, it neither clears m_activeUsers nor resets
        /// user audio states.
        /// </summary>
        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        protected virtual void Dispose( Boolean disposing )
        {
            ReleaseMediaApi();
        }
    }
}
