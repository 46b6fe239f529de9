/*
 * Stores position, gain and volume without sending anything anywhere. Meanwhile it reports a level
 * of 0, no network statistics and NotAvailable. Its stored values become the starting settings of
 * an ActiveUserState through that class's CopyFrom.
 */
using Dalsavik.Media.Audio;

namespace Dalsavik.IM.Model.Domain.Audio
{
    /// <summary>
    /// Audio state of a participant who is not heard yet: position, gain and volume are only kept,
    /// to be handed to the ActiveUserState that replaces this one.
    /// </summary>
    internal class PendingUserState : IAudioUserState
    {
        public PendingUserState()
        {
            // Same defaults as ActiveUserState, so copying between the two keeps unit gain and
            // volume when nothing was changed.
            CurrentGain = 1f;
            CurrentVolume = 1f;
        }

        public double VuMeter
        {
            get { return 0; }
        }

        public PersonPosition CurrentPosition { get; private set; }

        public float CurrentGain { get; private set; }

        public float CurrentVolume { get; private set; }

        public NetworkState NetworkState
        {
            get { return NetworkState.NotAvailable; }
        }

        public ReceiverNetworkStatistics NetworkStatistics
        {
            get { return null; }
        }

        public void CopyFrom(IAudioUserState src)
        {
            // Copies the values without applying them, since there is no session to apply them to.
            CurrentPosition = src.CurrentPosition;
            CurrentGain = src.CurrentGain;
            CurrentVolume = src.CurrentVolume;
        }

        /// <summary>
        /// Left empty: nothing is heard yet, so there is nothing to update.
        /// </summary>
        public void UpdateAudio()
        {
        }

        public void UpdatePosition(double angle, double distance)
        {
            CurrentPosition = new PersonPosition(angle, distance);
        }

        public void UpdatePosition(double angle, double distance, float gain)
        {
            CurrentPosition = new PersonPosition(angle, distance);
            CurrentGain = gain;
        }

        public void UpdateGain(float gain)
        {
            CurrentGain = gain;
        }

        public void UpdateVolume(float volume)
        {
            CurrentVolume = volume;
        }
    }
}
