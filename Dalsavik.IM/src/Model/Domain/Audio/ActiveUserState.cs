/*
 * Keeps a participant's position, gain and volume for one user Guid and sends each change straight
 * to the audio session. The level and network statistics are read from the session on every
 * access. CopyFrom and UpdateAudio push the stored values together, so a state built from a
 * pending one starts with the settings already collected.
 */
using System;
using Dalsavik.Media.Audio;

namespace Dalsavik.IM.Model.Domain.Audio
{
    /// <summary>
    /// Audio state of a participant who is heard through the audio session: every change is kept
    /// and passed to the session for that user.
    /// </summary>
    internal class ActiveUserState : IAudioUserState
    {
        private readonly AudioSession m_session;
        private readonly Guid m_user;

        public ActiveUserState(AudioSession session, Guid user, long ssrc)
        {
            m_session = session;
            m_user = user;
            // Gain and volume start at 1 and the position at null, matching PendingUserState.
            CurrentGain = 1f;
            CurrentVolume = 1f;
        }

        public double VuMeter
        {
            // Queried on every read, not cached.
            get { return m_session.GetVuMeterLevel(m_user); }
        }

        public PersonPosition CurrentPosition { get; private set; }

        public float CurrentGain { get; private set; }

        public float CurrentVolume { get; private set; }

        public NetworkState NetworkState
        {
            // Constant Online, not taken from the session.
            get { return NetworkState.Online; }
        }

        public ReceiverNetworkStatistics NetworkStatistics
        {
            get { return m_session.GetPeerNetworkStatistics(m_user); }
        }

        /// <summary>
        /// Takes over the settings of the state this one replaces and applies them at once.
        /// </summary>
        public void CopyFrom(IAudioUserState src)
        {
            CurrentPosition = src.CurrentPosition;
            CurrentGain = src.CurrentGain;
            CurrentVolume = src.CurrentVolume;
            UpdateAudio();
        }

        public void UpdateAudio()
        {
            // Without a position only the gain is sent; the volume is sent either way. Example:
            // position (90, 2) with gain 0.5 sends UpdatePosition(user, 90, 2, 0.5), then
            // UpdateVolume.
            if (CurrentPosition != null)
                m_session.UpdatePosition(m_user, CurrentPosition.Angle, CurrentPosition.Distance, CurrentGain);
            else
                m_session.UpdateGain(m_user, CurrentGain);
            m_session.UpdateVolume(m_user, CurrentVolume);
        }

        public void UpdatePosition(double angle, double distance)
        {
            CurrentPosition = new PersonPosition(angle, distance);
            // Sends angle and distance only; the stored gain is unchanged and not sent.
            m_session.UpdatePosition(m_user, angle, distance);
        }

        public void UpdatePosition(double angle, double distance, float gain)
        {
            CurrentPosition = new PersonPosition(angle, distance);
            CurrentGain = gain;
            m_session.UpdatePosition(m_user, angle, distance, gain);
        }

        public void UpdateGain(float gain)
        {
            CurrentGain = gain;
            m_session.UpdateGain(m_user, gain);
        }

        public void UpdateVolume(float volume)
        {
            CurrentVolume = volume;
            m_session.UpdateVolume(m_user, volume);
        }
    }
}
