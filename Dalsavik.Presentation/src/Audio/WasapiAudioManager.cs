/*
 * Builds the device list at construction, then finds the three default endpoints by matching the
 * default endpoint id that Windows reports against each listed device's FullID. After that, the
 * list is rebuilt only when RefreshDevices is called. Notifications either change a listed
 * device's State or look up the defaults again. Added, removed and property-changed endpoints are
 * ignored, so a new endpoint stays out of Devices until the next refresh.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Dalsavik.Presentation.Audio.Interfaces;
using NAudio.CoreAudioApi;
using NAudio.CoreAudioApi.Interfaces;

namespace Dalsavik.Presentation.Audio
{
    /// <summary>
    /// The Windows audio endpoints, read through Core Audio (WASAPI). Devices holds every endpoint
    /// whatever its state; state and default changes reported by Windows update the devices and
    /// raise OnStateChanhged, from a Core Audio thread.
    /// </summary>
    public class WasapiAudioManager : IAudioManager, IMMNotificationClient
    {
        /// <summary>
        /// One enumerator does the listing, the default lookups and the notification registration;
        /// Dispose unregisters this object before disposing the enumerator.
        /// </summary>
        private readonly MMDeviceEnumerator m_Enumerator = new MMDeviceEnumerator();

        public event EventHandler OnStateChanhged;

        public ObservableCollection<IAudioDevice> Devices { get; private set; }

        public IAudioDevice DefaultRenderMediaDevice { get; set; }
        public IAudioDevice DefaultCaptureCommunicationDevice { get; set; }
        public IAudioDevice DefaultRenderCommunicationDevice { get; set; }

        public WasapiAudioManager()
        {
            Devices = new ObservableCollection<IAudioDevice>();
            // The list is filled before registering, so the first notification already has devices
            // to match against.
            RefreshDevices();
            m_Enumerator.RegisterEndpointNotificationCallback(this);
        }

        public void RefreshDevices()
        {
            // Clear raises a Reset on the ObservableCollection, and each endpoint is then added
            // again as a new WasapiAudioDevice, so instances held from before the refresh are no
            // longer entries of the list.
            Devices.Clear();
            foreach (MMDevice device in m_Enumerator.EnumerateAudioEndPoints(DataFlow.All, DeviceState.All))
            {
                Devices.Add(new WasapiAudioDevice(device));
            }
            // Defaults are resolved after the list is rebuilt because GetDefault looks them up in
            // Devices.
            RefreshDefaults();
        }

        private void RefreshDefaults()
        {
            // Render keeps both a multimedia and a communications default; capture keeps only the
            // communications default.
            DefaultRenderMediaDevice = GetDefault(DataFlow.Render, Role.Multimedia);
            DefaultRenderCommunicationDevice = GetDefault(DataFlow.Render, Role.Communications);
            DefaultCaptureCommunicationDevice = GetDefault(DataFlow.Capture, Role.Communications);
        }

        /// <summary>
        /// Null when Windows has no default endpoint for the flow and role.
        /// </summary>
        private IAudioDevice GetDefault(DataFlow flow, Role role)
        {
            // This check comes first, so no default lookup is made when Windows reports none for
            // this flow and role.
            if (!m_Enumerator.HasDefaultAudioEndpoint(flow, role))
            {
                return null;
            }
            string id = m_Enumerator.GetDefaultAudioEndpoint(flow, role).ID;
            // The match uses the full endpoint id, not the short Guid Id; an endpoint missing from
            // Devices also gives null.
            return Devices.FirstOrDefault(d => d.FullID == id);
        }

        private void RaiseStateChanged()
        {
            if (OnStateChanhged != null)
            {
                OnStateChanhged(this, EventArgs.Empty);
            }
        }

        public void Dispose()
        {
            // Unregistering before the enumerator is disposed stops further notifications from
            // reaching this object through it.
            m_Enumerator.UnregisterEndpointNotificationCallback(this);
            m_Enumerator.Dispose();
        }

        #region IMMNotificationClient

        void IMMNotificationClient.OnDeviceStateChanged(string deviceId, DeviceState newState)
        {
            // An unknown id, such as an endpoint added since the last refresh, changes no device,
            // but listeners are still notified.
            var device = Devices.FirstOrDefault(d => d.FullID == deviceId);
            if (device != null)
            {
                device.State = newState;
            }
            RaiseStateChanged();
        }

        void IMMNotificationClient.OnDefaultDeviceChanged(DataFlow flow, Role role, string defaultDeviceId)
        {
            // The flow, role and id passed in are not used; all three defaults are read again from
            // Windows.
            RefreshDefaults();
            RaiseStateChanged();
        }

        void IMMNotificationClient.OnDeviceAdded(string pwstrDeviceId)
        {
        }

        void IMMNotificationClient.OnDeviceRemoved(string deviceId)
        {
        }

        void IMMNotificationClient.OnPropertyValueChanged(string pwstrDeviceId, PropertyKey key)
        {
        }

        #endregion
    }
}
