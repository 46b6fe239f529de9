/*
 * Runs peer audio sessions through a Wrapper object. It creates offers and answers, applies remote
 * descriptions and candidates, picks audio devices and reads levels and statistics. The wrapper
 * reports offer and answer results through a callback, so each request registers a
 * PendingPeerOperation, triggers the wrapper and blocks the caller. The caller is released when
 * OnSessionCreated unlocks that operation with the produced description. The pending list is
 * guarded by a static lock and allows one operation per type and peer. A timer started in the
 * constructor polls the wrapper to lower peer quality, and Dispose detaches the event handlers and
 * releases the wrapper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using log4net;
using Dalsavik.Media.Audio;
using Dalsavik.Media.Event;
using Dalsavik.Media.Peer;
using Dalsavik.Media.Settings;

namespace Dalsavik.Media
{
    public class MediaAPI : IDisposable
    {
        public event EventHandler<CriticalErrorEventArgs> OnCriticalError = delegate { };

        /// <summary>
        /// Raised from the timer thread by AnalyzeQuality whenever the wrapper reports that it
        /// lowered peer quality.
        /// </summary>
        public event EventHandler OnQualityDecreased = delegate { }; 

        private static readonly log4net.ILog LOGGER = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Upper bound on how long WaitForSdpMessage blocks for the wrapper's session description
        /// before Wait throws a timeout MediaException.
        /// </summary>
        private static readonly TimeSpan s_descriptionTimeout = TimeSpan.FromSeconds(30d);

        private static readonly TimeSpan s_candidatesTimeout = TimeSpan.FromSeconds(30d);

        /// <summary>
        /// Static, so the pending-operation lists of every MediaAPI instance are serialized on this
        /// one lock.
        /// </summary>
        private static readonly object s_operationLock = new object();

        private static readonly object s_candidateLock = new object();

        /// <summary>
        /// Operations waiting for a wrapper callback. Equality is by type and peer, which lets
        /// CreatePeerOperation reject a second concurrent offer or answer for the same peer.
        /// </summary>
        private readonly List<PendingPeerOperation> m_pendingOperations;

        private readonly SdpCandidates m_peerCandidates;

        private readonly Wrapper m_wrapper;

        private readonly IAudioSettings m_settings;

        private readonly Timer m_qualityTimer;

        /// <summary>
        /// Period of the quality timer. AnalyzeQuality reuses it as the period that resumes after
        /// its 10-second back-off.
        /// </summary>
        private readonly TimeSpan m_Invertal = TimeSpan.FromSeconds(2d);

        public MediaAPI(string peer, IAudioSettings audioSettings)
        {
            m_settings = audioSettings;
            // Keeps the wrapper's devices and audio options in step with later settings changes;
            // Dispose removes this handler.
            m_settings.OnUpdated += OnAudioSettingsUpdated;

            m_pendingOperations = new List<PendingPeerOperation>();
            m_peerCandidates = new SdpCandidates();
            m_wrapper = new Wrapper();
            // Wired before any offer or answer can be requested, since OnSessionCreated is what
            // releases callers blocked in WaitForSdpMessage.
            m_wrapper.OnSessionCreated += OnSessionCreated;
            m_wrapper.OnIceCandidateDiscovered += OnIceCandidateDiscovered;
            m_wrapper.OnIceGatheringComplete += OnIceGatheringComplete;

            // A false return from Init aborts construction before any device is set or the timer
            // exists.
            if (!m_wrapper.Init(peer, m_settings))
            {
                throw new MediaException(String.Format("An error occurred attempting to create peer connection"));
            }

            // Applies the configured devices. Either call throws MediaException if its GUID is not
            // among the wrapper's devices, which also aborts construction before the timer starts.
            SetRecordingDevice(m_settings.RecordingDevice);
            SetPlayoutDevice(m_settings.PlayoutDevice);

            // First tick comes after two seconds, then every two seconds on a thread-pool thread.
            m_qualityTimer = new Timer(AnalyzeQuality, null, m_Invertal, m_Invertal);
        }

        /// <summary>
        /// Creates the connection, then asks the wrapper for an offer. The calling thread blocks
        /// until OnSessionCreated delivers the offer or 30 seconds pass.
        /// </summary>
        public SdpMessage CreateOfferForPeer(string peerId, bool master)
        {
            CreateConnection(peerId, master);

            // Registered before CreateOffer so that a callback arriving while CreateOffer is still
            // running already finds the operation.
            var descriptionOperation = CreatePeerOperation(PendingPeerOperation.Type.OFFER, peerId);
            try
            {
                if (!m_wrapper.CreateOffer(peerId))
                {
                    throw new MediaException(String.Format("Unable to create offer for Peer: {0}", peerId));
                }

                return WaitForSdpMessage(peerId, descriptionOperation);
            }
            catch
            {
                // A failed CreateOffer or a timeout leaves the entry in the list, so it is dropped
                // here. Otherwise a retry for the same peer would be rejected as a duplicate.
                RemovePeerOperation(descriptionOperation);
                throw;
            }
        }

        public Boolean PstnNeeded
        {
            get
            {
                return m_wrapper.PstnNeeded();
            }
        }

        /// <summary>
        /// Answer side: creates the connection and sets the remote offer. It then applies the
        /// offer's candidates and requests the answer, which is awaited the same way as an offer.
        /// </summary>
        public SdpMessage CreateAnswerForPeer(string peerId, long ssrc, SdpDescription offer, IEnumerable<SdpCandidate> offerCandidates, bool master)
        {
            CreateConnection(peerId, master);

            if (!m_wrapper.SetPeerDescription(peerId, ssrc, offer.Type, offer.Sdp))
            {
                throw new MediaException(String.Format("Unable set remote SDP for Peer: {0}", peerId));
            }

            // Candidates are applied only after the remote description has been set successfully.
            foreach (var candidate in offerCandidates)
            {
                m_wrapper.SetPeerCandidate(peerId, candidate.SdpMid, candidate.SdpMLineIndex, candidate.Sdp);
            }

            var descriptionOperation = CreatePeerOperation(PendingPeerOperation.Type.ANSWER, peerId);

            try
            {
                if (!m_wrapper.CreateAnswer(peerId))
                {
                    throw new MediaException(String.Format("Unable to create answer for Peer: {0}", peerId));
                }

                return WaitForSdpMessage(peerId, descriptionOperation);
            }
            catch
            {
                RemovePeerOperation(descriptionOperation);
                throw;
            }
        }

        /// <summary>
        /// Completes the offer side. Unlike the two Create methods, it opens no connection and
        /// waits for no callback.
        /// </summary>
        public void AddPeerFromAnswer(string peerId, long ssrc, SdpDescription answer, IEnumerable<SdpCandidate> candidates)
        {
            if (!m_wrapper.SetPeerDescription(peerId, ssrc, answer.Type, answer.Sdp))
            {
                throw new MediaException(String.Format("Unable set remote SDP for Peer: {0}", peerId));
            }

            foreach (var candidate in candidates)
            {
                m_wrapper.SetPeerCandidate(peerId, candidate.SdpMid, candidate.SdpMLineIndex, candidate.Sdp);
            }
        }

        /// <summary>
        /// A failed close is only logged, so callers never get an exception from a false wrapper
        /// result.
        /// </summary>
        public void RemovePeer(string peerId)
        {
            if (!m_wrapper.ClosePeerConnection(peerId))
            {
                MediaAPI.LOGGER.WarnFormat("Unable to close peer connection for peer: {0}", peerId);
            }

        }

        /// <summary>
        /// Like the other peer setters below, a false wrapper result is logged as a warning rather
        /// than thrown.
        /// </summary>
        public void ChangePeerPosition(string peerId, double angle, double distance)
        {
            if (!m_wrapper.SetPeerPosition(peerId, angle, distance))
            {
                MediaAPI.LOGGER.WarnFormat("Unable to change position for peer: {0}", peerId);
            }
        }

        /// <summary>
        /// Same as the overload above, but also passes the peer's gain in the same wrapper call.
        /// </summary>
        public void ChangePeerPosition(string peerId, double angle, double distance, float gain)
        {
            if (!m_wrapper.SetPeerPosition(peerId, angle, distance, gain))
            {
                MediaAPI.LOGGER.WarnFormat("Unable to change position for peer: {0}", peerId);
            }
        }

        public void ChangePeerGain(string peerId,float gain)
        {
            if (!m_wrapper.SetPeerGain(peerId, gain))
            {
                MediaAPI.LOGGER.WarnFormat("Unable to change gain for peer: {0}", peerId);
            }
        }

        public void ChangeVolume(string peerId, float gain)
        {
            if (!m_wrapper.SetVolumeScalingFactor(peerId, gain))
            {
                MediaAPI.LOGGER.WarnFormat("Unable to change volume for peer: {0}", peerId);
            }
        }

        public void MuteRecording()
        {
            m_wrapper.SetMute(true);
        }

        public void UnMuteRecording()
        {
            m_wrapper.SetMute(false);
        }

        /// <summary>
        /// Returns the raw wrapper meter value scaled by ToVuMeterLevelDB.
        /// </summary>
        public double GetLocalVuMeterLevel()
        {
            int vumeter = m_wrapper.GetLocalVuMeter();
            return ToVuMeterLevelDB(vumeter);
        }

        public double GetPeerVuMeterLevel(string peerId)
        {
            return ToVuMeterLevelDB(m_wrapper.GetPeerVuMeter(peerId));
        }

        public ReceiverNetworkStatistics GetPeerNetworkReporting(string peerId)
        {
            ReceiverNetworkReport networkReport = m_wrapper.GetPeerNetworkReporting(peerId);
            return ReceiverNetworkStatistics.FromNetworkReporting(networkReport);
        }

        /// <summary>
        /// Takes no peer, so it reports the wrapper's single send codec field by field.
        /// </summary>
        public NetworkCodec GetPeerNetworkCodec()
        {
          AudioCodec codec = m_wrapper.GetSendCodec();
          return new NetworkCodec()
          {
            PayloadType = codec.GetPlType(),
            PayloadName = codec.GetPlName(),
            PayloadFrequency = codec.GetPlFreq(),
            PacketSize = codec.GetPacSize(),
            NumChannels = codec.GetChannels(),
            Rate = codec.GetRate(),
          };
        }

        /// <summary>
        /// Levels outside 1 to 5 throw before reaching the wrapper; a level the wrapper refuses is
        /// only logged.
        /// </summary>
        public void SetCodecQuality(int level)
        {
            if (level < 1 || level > 5)
            {
                throw new ArgumentOutOfRangeException("level", "Quality must be between 1 and 5");
            }

            if (!m_wrapper.SetCodecQuality(level))
            {
                MediaAPI.LOGGER.WarnFormat("Unable to set Opus quality to level: {0}", level);
            }
        }

        public void SetOpusCustomProperties(int type, int value)
        {
            m_wrapper.SetOpusCustomProperties(type, value);
        }

        /// <summary>
        /// Reapplies only the properties named in UpdatedProperties. The noise, gain, echo and
        /// typing switches travel together under the AudioProperty key. A device GUID with no match
        /// throws MediaException out of this handler.
        /// </summary>
        protected virtual void OnAudioSettingsUpdated(object sender, AudioSettingsUpdatedEventArgs e)
        {
            if (e.UpdatedProperties.Contains("PlayoutDevice"))
            {
                SetPlayoutDevice(e.AudioSettings.PlayoutDevice);
            }

            if (e.UpdatedProperties.Contains("RecordingDevice"))
            {
                SetRecordingDevice(e.AudioSettings.RecordingDevice);
            }

            if (e.UpdatedProperties.Contains("AudioProperty"))
            {
                m_wrapper.SetAudioOptions(e.AudioSettings.NoiseSuppressionEnabled,
                                          e.AudioSettings.AutomaticGainControlEnabled,
                                          e.AudioSettings.EchoControlEnabled,
                                          e.AudioSettings.TypingDetectionEnabled);
            }
        }

        /// <summary>
        /// Wrapper callback that completes offer and answer requests. The type string is matched
        /// case-insensitively. Any other type is logged and dropped, which leaves a waiting caller
        /// to time out.
        /// </summary>
        protected virtual void OnSessionCreated(string peer, string type, string sdp)
        {
            MediaAPI.LOGGER.DebugFormat("Session description received for peer: {0} with type: {1} and SDP: {2}", peer, type, sdp);

            PendingPeerOperation.Type? operationType = null;
            switch (type.ToLower())
            {
                case "offer":
                    operationType = PendingPeerOperation.Type.OFFER;
                    break;
                case "answer":
                    operationType = PendingPeerOperation.Type.ANSWER;
                    break;
            }

            if (!operationType.HasValue)
            {
                MediaAPI.LOGGER.WarnFormat("Session description received from an unknown type: {0}", type);
                return;
            }

            // The raw type string is kept in the SdpDescription handed to the waiter.
            UnlockPeerOperation(operationType.Value, peer, new SdpDescription(type, sdp));
        }

        /// <summary>
        /// Only logs; discovered candidates are not stored or returned.
        /// </summary>
        protected virtual void OnIceCandidateDiscovered(string peer, string sdpMid, int sdpMLineIndex, string sdp)
        {
            MediaAPI.LOGGER.DebugFormat("ICE candidate discovered for peer: {0} with id: {1} and SDP: {2}", peer, sdpMid, sdp);
        }

        protected virtual void OnIceGatheringComplete(string peer)
        {
            MediaAPI.LOGGER.DebugFormat("ICE candidate gathering complete for peer: {0}", peer);
        }

        /// <summary>
        /// Timer callback. When the wrapper reports that it lowered quality, listeners are notified
        /// and the next check is pushed back to 10 seconds. After that, the two-second period
        /// resumes. Exceptions are logged so none escape onto the timer thread.
        /// </summary>
        protected virtual void AnalyzeQuality(object data)
        {
            try
            {
                bool decreased = m_wrapper.DecreasePeersQuality();
                if (decreased)
                {
                    if (OnQualityDecreased != null)
                    {
                        OnQualityDecreased(this, EventArgs.Empty);
                    }
                    m_qualityTimer.Change(TimeSpan.FromSeconds(10), m_Invertal);
                }
            }
            catch (Exception e)
            {
                MediaAPI.LOGGER.Error("Unable to AnalyzeQuality: ", e);
            }
        }

        private void CreateConnection(string peer, bool master)
        {
            if (!m_wrapper.CreatePeerConnection(peer, master))
            {
                throw new MediaException(String.Format("Unable to create connection with Peer: {0}", peer));
            }
        }

        /// <summary>
        /// Pairs the description delivered by OnSessionCreated with an empty candidate list. Wait
        /// throws MediaException after 30 seconds.
        /// </summary>
        private SdpMessage WaitForSdpMessage(string peerId, PendingPeerOperation descriptionOperation)
        {
            var description = descriptionOperation.Wait<SdpDescription>(MediaAPI.s_descriptionTimeout);
            var candidates = new List<SdpCandidate>();
            return new SdpMessage(description, candidates);
        }

        /// <summary>
        /// Throws MediaException if an equal operation with the same type and peer is already
        /// pending. So at most one offer and one answer per peer can be awaited at a time.
        /// </summary>
        private PendingPeerOperation CreatePeerOperation(PendingPeerOperation.Type type, string peer)
        {
            lock (s_operationLock)
            {
                var pending = new PendingPeerOperation(type, peer);
                if (m_pendingOperations.Contains(pending))
                {
                    throw new MediaException(
                        String.Format("An operation of type: {0} is already pending for peer: {1}", type, peer));
                }

                m_pendingOperations.Add(pending);
                return pending;
            }
        }

        private void RemovePeerOperation(PendingPeerOperation operation)
        {
            lock (s_operationLock)
            {
                // Matches by reference rather than by the type-and-peer Equals.
                m_pendingOperations.RemoveAll(x => ReferenceEquals(x, operation));
            }
        }

        /// <summary>
        /// FirstOrDefault stops at the first operation whose TryUnlock accepts the type and peer.
        /// That call has already stored the value and signalled the waiter, so here the entry only
        /// needs removing. With no match, the value is discarded and a warning is logged.
        /// </summary>
        private void UnlockPeerOperation(PendingPeerOperation.Type type, string peer, object value)
        {
            lock (s_operationLock)
            {
                PendingPeerOperation operation =
                    m_pendingOperations.FirstOrDefault(x => x.TryUnlock(type, peer, value));
                if (operation == null)
                {
                    MediaAPI.LOGGER.WarnFormat("No pending operation found for peer: {0} with type: {1}", peer, type);
                    return;
                }

                m_pendingOperations.Remove(operation);
            }
        }

        /// <summary>
        /// Maps each wrapper device entry's string key to a GUID and takes the int value of the
        /// first entry equal to device. Enumeration is lazy, so a key that cannot be converted
        /// throws ArgumentException only if it comes before the match.
        /// </summary>
        private void SetRecordingDevice(Guid device)
        {
            int? deviceIndex =
                 (from entry in m_wrapper.GetRecordingDevices().Select(entry => new { entry, guid = ToDeviceGuid(entry.Key) })
                 where entry.guid == device
                 select entry into e
                 select (int?)e.entry.Value).FirstOrDefault();

            if (deviceIndex != null)
            {
                m_wrapper.SetRecordingDevice(deviceIndex.Value);
                return;
            }

            throw new MediaException(string.Format("No recording device found with GUID: {0}", device));
        }

        /// <summary>
        /// Same lookup over the playout devices; no match throws MediaException.
        /// </summary>
        private void SetPlayoutDevice(Guid device)
        {
            int? deviceIndex =
                 (from entry in m_wrapper.GetPlayoutDevices().Select(entry => new { entry, guid = ToDeviceGuid(entry.Key) })
                 where entry.guid == device
                 select entry into e
                 select (int?)e.entry.Value).FirstOrDefault();

            if (deviceIndex != null)
            {
                m_wrapper.SetPlayoutDevice(deviceIndex.Value);
                return;
            }

            throw new MediaException(string.Format("No playout device found with GUID: {0}", device));
        }

        /// <summary>
        /// Scales the raw meter value against 32767. For example, 32767 gives 1.0 and 16384 gives
        /// about 0.5.
        /// </summary>
        private static Double ToVuMeterLevelDB(int level)
        {
            return level / 32767.0f;
        }

        /// <summary>
        /// Removes all braces, splits on dots and returns the first token that parses as a GUID.
        /// Any stops at that token, so guid still holds its parsed value. For a key shaped like
        /// prefix.{guid}, the prefix fails and the GUID part is returned. If no token parses, it
        /// throws ArgumentException.
        /// </summary>
        private static Guid ToDeviceGuid(string origin)
        {
            var guid = Guid.Empty;
            string noBracketsTrimmed = origin.Replace("{", "").Replace("}", "");
            if (noBracketsTrimmed.Split(new[] { '.' }).Any(token => Guid.TryParse(token, out guid)))
            {
                return guid;
            }

            throw new ArgumentException(String.Format("Cannot convert device ID {0} to Guid", origin));
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing path releases anything. It detaches from settings and wrapper events,
        /// stops the timer, then disposes the wrapper.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_settings.OnUpdated -= OnAudioSettingsUpdated;

                if (m_qualityTimer != null)
                {
                    m_qualityTimer.Dispose();
                }

                m_wrapper.OnSessionCreated -= OnSessionCreated;
                m_wrapper.OnIceCandidateDiscovered -= OnIceCandidateDiscovered;
                m_wrapper.OnIceGatheringComplete -= OnIceGatheringComplete;
                m_wrapper.Dispose();
            }
        }

        /// <summary>
        /// One awaited wrapper result for a type and peer. The requester blocks in Wait, and the
        /// callback thread fills it in through TryUnlock.
        /// </summary>
        private class PendingPeerOperation
        {
            public enum Type
            {
                OFFER,
                ANSWER,
                CANDIDATES
            }

            private readonly Type m_type;

            private readonly string m_peer;

            private object m_value;

            /// <summary>
            /// Starts unset and, once set, stays set, so Wait returns at once even if TryUnlock ran
            /// first.
            /// </summary>
            private readonly ManualResetEvent m_handle = new ManualResetEvent(false);

            public PendingPeerOperation(Type type, string peer)
            {
                m_type = type;
                m_peer = peer;
            }

            /// <summary>
            /// Returns the stored value as T, or null when it is missing or of another type. A
            /// timeout throws MediaException.
            /// </summary>
            public T Wait<T>(TimeSpan timeout) where T : class
            {
                if (!m_handle.WaitOne(timeout))
                {
                    throw new MediaException(
                        String.Format("Timeout reached while waiting for operation: {0} for peer: {1}",
                        m_type, m_peer));
                }

                return m_value == null ? null : m_value as T;
            }

            /// <summary>
            /// Accepts only the exact type and peer, compared ordinally. On a match it stores the
            /// value before signalling, so the woken waiter sees it.
            /// </summary>
            public bool TryUnlock(Type type, string peer, object value)
            {
                if (type != m_type || peer != m_peer)
                {
                    return false;
                }

                m_value = value;
                m_handle.Set();
                return true;
            }

            /// <summary>
            /// Ignores the value and wait state, identifying an operation by type and peer alone.
            /// </summary>
            protected bool Equals(PendingPeerOperation other)
            {
                return m_type == other.m_type && string.Equals(m_peer, other.m_peer);
            }

            public override bool Equals(object obj)
            {
                if (ReferenceEquals(null, obj)) return false;
                if (ReferenceEquals(this, obj)) return true;
                if (obj.GetType() != this.GetType()) return false;
                return Equals((PendingPeerOperation)obj);
            }

            /// <summary>
            /// Combines type and peer consistently with Equals; a null peer contributes 0.
            /// </summary>
            public override int GetHashCode()
            {
                unchecked
                {
                    return ((int)m_type * 397) ^ (m_peer != null ? m_peer.GetHashCode() : 0);
                }
            }
        }
    }
}
