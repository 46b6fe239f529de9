/*
 * Defines audio settings whose changes are reported through OnUpdated. In AudioSettings, the
 * setters only record changes and NotifySettingsUpdated raises the event. StunHost is read-only
 * and is computed by the implementation.
 */
namespace Dalsavik.Media.Settings
{
    using System;

    public interface IAudioSettings
    {
        event EventHandler<AudioSettingsUpdatedEventArgs> OnUpdated;
        bool NoiseSuppressionEnabled { get; set; }
        bool AutomaticGainControlEnabled { get; set; }
        bool EchoControlEnabled { get; set; }
        bool TypingDetectionEnabled { get; set; }
        Guid RecordingDevice { get; set; }
        Guid PlayoutDevice { get; set; }
        string StunHost { get; }

        [Obsolete]
        bool SpeakerModeEnabled { get; set; }

        [Obsolete]
        bool EchoCancellerEnabled { get; set; }

        [Obsolete]
        ProxySettings ProxySettings { get; set; }

        void NotifySettingsUpdated();
    }
}
