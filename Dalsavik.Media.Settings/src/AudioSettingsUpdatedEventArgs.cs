/*
 * Carries an OnUpdated notification: the settings object that raised it and the names of the
 * changed categories, taken from the three constants below.
 */
namespace Dalsavik.Media.Settings
{
    using System;
    using System.Collections.Generic;

    public class AudioSettingsUpdatedEventArgs : EventArgs
    {
        public const string AudioProperty = "AudioProperty";
        public const string RecordingDeviceProperty = "RecordingDevice";
        public const string PlayoutDeviceProperty = "PlayoutDevice";
        private readonly IAudioSettings m_audioSettings;
        private readonly List<string> m_updatedProperties;

        public AudioSettingsUpdatedEventArgs(IAudioSettings audioSettings, List<string> updatedProperties)
        {
            this.m_audioSettings = audioSettings;
            // The list reference is stored as given, not copied, so later changes the sender makes
            // to it show through UpdatedProperties.
            this.m_updatedProperties = updatedProperties;
        }

        public IAudioSettings AudioSettings
        {
            get { return this.m_audioSettings; }
        }

        public List<string> UpdatedProperties
        {
            get { return this.m_updatedProperties; }
        }
    }
}
