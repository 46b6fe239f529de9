/*
 * Holds the audio processing toggles, the chosen recording and playout devices and the STUN server
 * settings, and batches change notices. Each tracked setter compares the new value with the stored
 * one. Only on a real change does it append a category name to a pending list, and nothing is
 * raised at that point. A caller makes its changes and then calls NotifySettingsUpdated, which
 * raises OnUpdated once with the pending names and empties the list. StunHost is computed on every
 * read by a DNS lookup of the configured STUN host.
 */
namespace Dalsavik.Media.Settings
{
    using System;
    using System.Collections.Generic;
    using System.Net;

    public class AudioSettings : IAudioSettings
    {
        public event EventHandler<AudioSettingsUpdatedEventArgs> OnUpdated;

        /// <summary>
        /// Pending category names since the last notification. A name is added once per change, so
        /// it can repeat: turning echo control off and then on again adds AudioProperty twice, even
        /// though the value ends where it began.
        /// </summary>
        private readonly List<string> m_updatedProperties;

        private bool m_noiseSuppressionEnabled;
        private bool m_automaticGainControlEnabled;
        private bool m_echoControlEnabled;
        private bool m_typingDetectionEnabled;
        private Guid m_recordingDevice;
        private Guid m_playoutDevice;

        public AudioSettings()
        {
            // Defaults are written to the fields directly, so they are not recorded as changes.
            // Both device fields stay Guid.Empty until they are assigned.
            this.m_noiseSuppressionEnabled = true;
            this.m_automaticGainControlEnabled = false;
            this.m_echoControlEnabled = true;
            this.m_typingDetectionEnabled = true;
            this.m_updatedProperties = new List<string>();
        }
		
		public bool NoiseSuppressionEnabled
        {
            get
            {
                return this.m_noiseSuppressionEnabled;
            }
            set
            {
                if (this.m_noiseSuppressionEnabled != value)
                {
                    this.m_noiseSuppressionEnabled = value;
                    // All four processing toggles share the AudioProperty name, so a handler can
                    // tell that some toggle changed but not which one.
                    this.m_updatedProperties.Add(AudioSettingsUpdatedEventArgs.AudioProperty);
                }
            }
        }

        public bool AutomaticGainControlEnabled
        {
            get
            {
                return this.m_automaticGainControlEnabled;
            }
            set
            {
                if (this.m_automaticGainControlEnabled != value)
                {
                    this.m_automaticGainControlEnabled = value;
                    this.m_updatedProperties.Add(AudioSettingsUpdatedEventArgs.AudioProperty);
                }
            }
        }

        public bool EchoControlEnabled
        {
            get
            {
                return this.m_echoControlEnabled;
            }
            set
            {
                if (this.m_echoControlEnabled != value)
                {
                    this.m_echoControlEnabled = value;
                    this.m_updatedProperties.Add(AudioSettingsUpdatedEventArgs.AudioProperty);
                }
            }
        }

        public bool TypingDetectionEnabled
        {
            get
            {
                return this.m_typingDetectionEnabled;
            }
            set
            {
                if (this.m_typingDetectionEnabled != value)
                {
                    this.m_typingDetectionEnabled = value;
                    this.m_updatedProperties.Add(AudioSettingsUpdatedEventArgs.AudioProperty);
                }
            }
        }

        public Guid RecordingDevice
        {
            get
            {
                return this.m_recordingDevice;
            }
            set
            {
                if (this.m_recordingDevice != value)
                {
                    this.m_recordingDevice = value;
                    // Device changes are named individually, so a handler can react to a new
                    // recording device alone.
                    this.m_updatedProperties.Add(AudioSettingsUpdatedEventArgs.RecordingDeviceProperty);
                }
            }
        }

        public Guid PlayoutDevice
        {
            get
            {
                return this.m_playoutDevice;
            }
            set
            {
                if (this.m_playoutDevice != value)
                {
                    this.m_playoutDevice = value;
                    this.m_updatedProperties.Add(AudioSettingsUpdatedEventArgs.PlayoutDeviceProperty);
                }
            }
        }    
        
        public string StunHost
        {
            get
            {
                if(StunSettings != null)
                {
                    return ResolveEndpoint(this.StunSettings.StunHost, this.StunSettings.StunPort).ToString();
                }
                return null;
            }
        }

        /// <summary>
        /// The obsolete properties are plain auto-properties, so changing them records nothing and
        /// never leads to an event.
        /// </summary>
        [Obsolete]
        public bool SpeakerModeEnabled
        {
            get;
            set;
        }

        [Obsolete]
        public bool EchoCancellerEnabled
        {
            get;
            set;
        }

        [Obsolete]
        public ProxySettings ProxySettings
        {
            get;
            set;
        }

        /// <summary>
        /// Replacing StunSettings records no change either. Readers see the new host on their next
        /// StunHost read.
        /// </summary>
        public StunSettings StunSettings
        { 
            get; 
            set; 
        }

        public void NotifySettingsUpdated()
        {
            // With no subscriber, or with nothing pending, the call does nothing and the pending
            // names are kept for a later call.
            if (this.OnUpdated != null &&
                this.m_updatedProperties.Count > 0)
            {
                // The args carry the pending list itself, which is cleared right after the
                // handlers return, so handlers must read or copy the names during the call.
                this.OnUpdated(this, new AudioSettingsUpdatedEventArgs(this, this.m_updatedProperties));
                this.m_updatedProperties.Clear();
            }
        }   

        /// <summary>
        /// Only a single address is accepted. Zero results or several results, such as a host with
        /// more than one record, throw an ArgumentException naming host.
        /// </summary>
        private static IPEndPoint ResolveEndpoint(string host, int port)
        {
            var addresses = Dns.GetHostAddresses(host);
            if (addresses.Length == 0)
            {
                throw new ArgumentException("Unable to retrieve address from specified host name.", "host");
            }

            if (addresses.Length > 1)
            {
                throw new ArgumentException("There is more that one IP address to the specified host.", "host");
            }

            return new IPEndPoint(addresses[0], port);
        }
    }
}
