/*
 * Holds one audio settings object, seeded with the STUN host and port from the environment, and
 * exposes its recording and playout device ids as capture and render ids.
 */
using System;
using Dalsavik.IM.Services;
using Dalsavik.Media.Settings;

namespace Dalsavik.IM.API
{
    internal class AudioService : IAudioService
    {
        public AudioService(IEnvironment environment)
        {
            CurrentSettings = new AudioSettings
            {
                StunSettings = new StunSettings(environment.StunHost, environment.StunPort)
            };
        }

        public IAudioSettings CurrentSettings { get; set; }
        
        /// <summary>
        /// Both ids read and write straight through CurrentSettings, so assigning a new settings
        /// object changes what they return.
        /// </summary>
        public Guid CaptureDeviceId { 
            get => CurrentSettings.RecordingDevice;
            set => CurrentSettings.RecordingDevice = value;
        }
        public Guid RenderDeviceId {
            get => CurrentSettings.PlayoutDevice;
            set => CurrentSettings.PlayoutDevice = value;
        }
    }
}
