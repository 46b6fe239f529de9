using System;
using Dalsavik.Presentation.Audio.Interfaces;
using Dalsavik.Presentation.Audio.Types;
using GalaSoft.MvvmLight;
using NAudio.CoreAudioApi;

namespace Dalsavik.Presentation.Audio
{
    /// <summary>
    /// One Core Audio endpoint. Id is the GUID at the end of the endpoint id, the part the
    /// settings keep and the media engine takes.
    /// </summary>
    public class WasapiAudioDevice : ObservableObject, IAudioDevice
    {
        public const string StatePropertyName = "State";

        private readonly MMDevice m_Device;
        private DeviceState m_State;

        public WasapiAudioDevice(MMDevice device)
        {
            m_Device = device;
            FullID = device.ID;
            Id = Guid.Parse(FullID.Substring(FullID.LastIndexOf('.') + 1));
            m_State = device.State;
            Type = device.DataFlow;
            Name = device.FriendlyName;
            DeviceName = device.DeviceFriendlyName;
            var formFactor = device.Properties[PropertyKeys.PKEY_AudioEndpoint_FormFactor];
            FormFactor = formFactor == null ? EndpointFormFactor.UnknownFormFactor : (EndpointFormFactor)Convert.ToInt32(formFactor.Value);
        }

        public Guid Id { get; private set; }
        public string FullID { get; private set; }

        public DeviceState State
        {
            get { return m_State; }
            set
            {
                if (m_State == value)
                    return;

                m_State = value;
                RaisePropertyChanged(StatePropertyName);
            }
        }

        public string Name { get; private set; }
        public string DeviceName { get; private set; }
        public EndpointFormFactor FormFactor { get; private set; }
        public DataFlow Type { get; private set; }

        /// <summary>
        /// Endpoints serve every role; Windows only names a default per role.
        /// </summary>
        public Role Role
        {
            get { return Role.Multimedia; }
        }

        public IAudioMonitor GetMonitor()
        {
            return new WasapiAudioMonitor(m_Device);
        }

        public IAudioCalibrator GetCalibrator()
        {
            return new WasapiAudioCalibrator(m_Device);
        }

        /// <summary>
        /// Peak level from 0 to 1 of what the endpoint plays or records now.
        /// </summary>
        public float CurentLevel
        {
            get { return m_Device.AudioMeterInformation.MasterPeakValue; }
        }

        public bool Muted
        {
            get { return m_Device.AudioEndpointVolume.Mute; }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
