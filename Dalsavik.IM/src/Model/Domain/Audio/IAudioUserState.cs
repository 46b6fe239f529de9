using System.Linq;

using Dalsavik.Media.Audio;
using Dalsavik.Media;

namespace Dalsavik.IM.Model.Domain.Audio
{
    /// <summary>
    /// Numeric values are explicit, so code that stores or compares them as integers keeps its
    /// meaning if members are reordered.
    /// </summary>
    public enum NetworkState
    {
        NotAvailable = 0,
        Online = 1,
        OffLine = 2
    }

#pragma warning disable 0465
    /// <summary>
    /// Shares its audio members with IConferenceUser, which repeats them with the same angle, gain
    /// and volume conventions; CopyFrom takes another state of this same interface.
    /// </summary>
    internal interface IAudioUserState
    {
        // VU-meter (normalized from 0 to 1)
        double VuMeter { get; }

        // we do not expose the state (the user can change the position by directly invoking update position methods
        PersonPosition CurrentPosition { get; }

        // Gain of the audio source
        float CurrentGain { get; }

        // Get the current volume of the source
        float CurrentVolume { get; }

        // network state of the user
        NetworkState NetworkState { get; }

        // detail informations concerning the network state of the user
        ReceiverNetworkStatistics NetworkStatistics { get; }

        // Copy
        void CopyFrom(IAudioUserState src);

        // Update audio (takes into account changes
        void UpdateAudio();

        // Angle is directed towards user (0° is front, 90° right, -90° is left)
        void UpdatePosition(double angle, double distance);

        // Angle is directed towards user (0° is front, 90° right, -90° is left), gain is a factor beyond the gain dedicated to distance
        void UpdatePosition(double angle, double distance, float gain);

        // Gain is a factor beyond the gain dedicated to distance
        void UpdateGain(float gain);

        // Update the volume for the audio source (0 -> silent, 1 -> regular volume)
        void UpdateVolume(float volume);
    }
#pragma warning restore
}
