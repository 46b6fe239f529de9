/*
 * Builds the audio device settings page: it lists the machine's capture and render devices, holds
 * the user's choice of capture, communication-render and media-render device plus four
 * voice-processing flags, and stores them in ModelSettings. LoadConfiguration restores the choices
 * from settings and falls back to the manager's defaults for any device that is missing or not
 * Active. Both LoadConfiguration and SaveConfiguration finish by copying the selection into the
 * audio service's CurrentSettings. A WasapiAudioManager created in the constructor provides the
 * devices. Its state-change event reloads the configuration on the UI thread and refreshes
 * whichever device lists have been built.
 */
using System;
using System.Linq;
using System.Windows.Data;
using System.ComponentModel;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Threading;
using NAudio.CoreAudioApi;
using System.Windows.Controls;
using GalaSoft.MvvmLight.Command;
using System.Windows.Threading;
using Dalsavik.Presentation.Messages;
using Dalsavik.Presentation.Enums;
using System.Windows;
using Dalsavik.Presentation.Audio.Interfaces;
using Dalsavik.Presentation.Audio;

namespace Dalsavik.Presentation.ViewModel
{
    public class AudioDevicesViewModel : DisposableViewModelBase
    {
        #region binded_property

        /// <summary>
        /// Each name is passed to RaisePropertyChanged by the matching setter and must equal that
        /// property's own name, or bindings on the property never see the change.
        /// </summary>
        public const string DeviceManagerPropertyName = "DeviceManager";
        public const string DesiredMicroPluggedPropertyName = "DesiredMicroPlugged";
        public const string MicroPluggedPropertyName = "MicroPlugged";
        public const string SpeakersPropertyName = "Speakers";
        public const string HeadsetModePropertyName = "HeadsetMode";
        public const string NoiseSuppressionPropertyName = "NoiseSuppression";
        public const string AutomaticGainControlPropertyName = "AutomaticGainControl";
        public const string EchoControlPropertyName = "EchoControl";
        public const string TypingDetectionPropertyName = "TypingDetection";
        public const string CurrentCaptureCommunicationDevicePropertyName = "CurrentCaptureCommunicationDevice";
        public const string CurrentRenderCommunicationDevicePropertyName = "CurrentRenderCommunicationDevice";
        public const string CurrentRenderMediaDevicePropertyName = "CurrentRenderMediaDevice";
        

        /// <summary>
        /// Audio service whose CurrentSettings receive the chosen device ids and flags in
        /// ApplySettingsOnCore.
        /// </summary>
        Dalsavik.IM.API.IAudioService m_audioService;


        /// <summary>
        /// Assigned once in initSettings from the constructor; the lazy device lists, GetDeviceById
        /// and the default-device fallbacks all read it, so it is non-null for the view model's
        /// lifetime.
        /// </summary>
        IAudioManager m_DeviceManager;

        /// <summary>
        /// Gets the DeviceManager property.
        /// </summary>
        public IAudioManager DeviceManager
        {
            get { return m_DeviceManager; }
            set
            {
                // Assigning the manager already held raises no change notification.
                if (m_DeviceManager == value)
                    return;

                m_DeviceManager = value;
                RaisePropertyChanged(DeviceManagerPropertyName);
            }
        }

        bool m_DesiredMicroPlugged = true;

        /// <summary>
        /// Gets the DesiredMicroPlugged property.
        /// </summary>
        public bool DesiredMicroPlugged
        {
            get { return true; }
            set
            {
                if (m_DesiredMicroPlugged == value)
                    return;

                m_DesiredMicroPlugged = value;
                RaisePropertyChanged(DesiredMicroPluggedPropertyName);
            }
        }

        bool m_MicroPlugged;

        /// <summary>
        /// Gets the MicroPlugged property.
        /// </summary>
        public bool MicroPlugged
        {
            get { return m_MicroPlugged; }
            set
            {
                if (m_MicroPlugged == value)
                    return;

                m_MicroPlugged = value;
                RaisePropertyChanged(MicroPluggedPropertyName);
            }
        }

 
        Dalsavik.Presentation.Enums.SpeakersConfiguration m_Speakers;

        /// <summary>
        /// Gets the Speakers property.
        /// </summary>
        public Dalsavik.Presentation.Enums.SpeakersConfiguration Speakers
        {
            get { return m_Speakers; }
            set
            {
                if (m_Speakers == value)
                    return;

                m_Speakers = value;

                // Choosing StereoSpeakers turns EchoControl on, and EchoControl's change is raised
                // before Speakers'. Switching back to another configuration leaves EchoControl on.
                if (m_Speakers == SpeakersConfiguration.StereoSpeakers)
                    EchoControl = true;

                RaisePropertyChanged(SpeakersPropertyName);
            }
        }

 
        HeadsetMode m_HeadsetMode;

        /// <summary>
        /// Gets the HeadsetMode property.
        /// </summary>
        public HeadsetMode HeadsetMode
        {
            get { return m_HeadsetMode; }
            set
            {
                if (m_HeadsetMode == value)
                    return;

                m_HeadsetMode = value;
                RaisePropertyChanged(HeadsetModePropertyName);
            }
        }

 
        bool m_NoiseSuppression;

        /// <summary>
        /// Gets the NoiseSuppression property.
        /// </summary>
        public bool NoiseSuppression
        {
            get { return m_NoiseSuppression; }
            set
            {
                if (m_NoiseSuppression == value)
                    return;

                m_NoiseSuppression = value;
                RaisePropertyChanged(NoiseSuppressionPropertyName);
            }
        }

 
        bool m_AutomaticGainControl;

        /// <summary>
        /// Gets the AutomaticGainControl property.
        /// </summary>
        public bool AutomaticGainControl
        {
            get { return m_AutomaticGainControl; }
            set
            {
                if (m_AutomaticGainControl == value)
                    return;

                m_AutomaticGainControl = value;
                RaisePropertyChanged(AutomaticGainControlPropertyName);
            }
        }

 
        bool m_EchoControl;

        /// <summary>
        /// Gets the EchoControl property.
        /// </summary>
        public bool EchoControl
        {
            get { return m_EchoControl; }
            set
            {
                if (m_EchoControl == value)
                    return;

                m_EchoControl = value;
                RaisePropertyChanged(EchoControlPropertyName);
            }
        }

 
        bool m_TypingDetection;

        /// <summary>
        /// Gets the TypingDetection property.
        /// </summary>
        public bool TypingDetection
        {
            get { return m_TypingDetection; }
            set
            {
                if (m_TypingDetection == value)
                    return;

                m_TypingDetection = value;
                RaisePropertyChanged(TypingDetectionPropertyName);
            }
        }

        #endregion

        #region render / capture devices

        static readonly Version WasapiVersion = new Version(6, 0, 0, 0);
     
        /// <summary>
        /// Looks up a device by id and data flow in the manager's list. It returns null when
        /// nothing matches, and SingleOrDefault throws if two devices share both id and flow.
        /// </summary>
        IAudioDevice GetDeviceById(Guid id, DataFlow flow)
        {
            return DeviceManager.Devices.Where(d => d.Id == id && d.Type == flow).SingleOrDefault();
        }

        /// <summary>
        /// Restores the three device choices from the saved ids in ModelSettings, then the four
        /// flags. Speakers is set to Headset and HeadsetMode to Normal.
        /// </summary>
        public void LoadSavedConfiguration()
        {
            IAudioDevice currentDevice = null;

            // For example, if the saved capture id belongs to a headset that is now unplugged, the
            // device is found but is not Active, so the manager's default capture device is
            // selected. The saved id in settings stays as it was until SaveConfiguration
            // overwrites it.
            currentDevice = GetDeviceById(Dalsavik.Presentation.Properties.ModelSettings.Default.CaptureCommunicationDevice, DataFlow.Capture);
            if (currentDevice != null && currentDevice.State == DeviceState.Active)
                CurrentCaptureCommunicationDevice = currentDevice;
            else
                CurrentCaptureCommunicationDevice = DeviceManager.DefaultCaptureCommunicationDevice;

            currentDevice = GetDeviceById(Dalsavik.Presentation.Properties.ModelSettings.Default.RenderCommunicationDevice, DataFlow.Render);
            if (currentDevice != null && currentDevice.State == DeviceState.Active)
                CurrentRenderCommunicationDevice = currentDevice;
            else
                CurrentRenderCommunicationDevice = DeviceManager.DefaultRenderCommunicationDevice;

            currentDevice = GetDeviceById(Dalsavik.Presentation.Properties.ModelSettings.Default.RenderMediaDevice, DataFlow.Render);
            if (currentDevice != null && currentDevice.State == DeviceState.Active)
                CurrentRenderMediaDevice = currentDevice;
            else
                CurrentRenderMediaDevice = DeviceManager.DefaultRenderMediaDevice;

            // The flags are set before Speakers. Headset is not StereoSpeakers, so the Speakers
            // setter does not override the EchoControl value restored here.
            NoiseSuppression = Dalsavik.Presentation.Properties.ModelSettings.Default.NoiseSuppression;
            AutomaticGainControl = Dalsavik.Presentation.Properties.ModelSettings.Default.AutomaticGainControl;
            EchoControl = Dalsavik.Presentation.Properties.ModelSettings.Default.EchoControl;
            TypingDetection = Dalsavik.Presentation.Properties.ModelSettings.Default.TypingDetection;
            Speakers = Dalsavik.Presentation.Enums.SpeakersConfiguration.Headset;
            HeadsetMode = Presentation.Enums.HeadsetMode.Normal;
        }

        /// <summary>
        /// ApplySettingsOnCore reads the properties, so it must run after they are loaded.
        /// </summary>
        public override void LoadConfiguration()
        {

            LoadSavedConfiguration();

            ApplySettingsOnCore();
        }

        /// <summary>
        /// Writes the current properties to ModelSettings, persists them, then pushes them to the
        /// audio service.
        /// </summary>
        public override void SaveConfiguration()
        {

            Presentation.Properties.ModelSettings.Default.NoiseSuppression = NoiseSuppression;
            Presentation.Properties.ModelSettings.Default.AutomaticGainControl = AutomaticGainControl;
            Presentation.Properties.ModelSettings.Default.EchoControl = EchoControl;
            Presentation.Properties.ModelSettings.Default.TypingDetection = TypingDetection;
            Presentation.Properties.ModelSettings.Default.SpeakersConfiguration = Speakers;
            Presentation.Properties.ModelSettings.Default.HeadsetMode = HeadsetMode;

            // A device slot that is null leaves the previously saved id in settings unchanged.
            if (CurrentCaptureCommunicationDevice != null)
                Dalsavik.Presentation.Properties.ModelSettings.Default.CaptureCommunicationDevice = CurrentCaptureCommunicationDevice.Id;
            if (CurrentRenderCommunicationDevice != null)
                Dalsavik.Presentation.Properties.ModelSettings.Default.RenderCommunicationDevice = CurrentRenderCommunicationDevice.Id;
            if (CurrentRenderMediaDevice != null)
                Dalsavik.Presentation.Properties.ModelSettings.Default.RenderMediaDevice = CurrentRenderMediaDevice.Id;
            // Persisting happens before ApplySettingsOnCore, so settings are stored even when the
            // service has no CurrentSettings.
            Dalsavik.Presentation.Properties.ModelSettings.Default.Save();

            ApplySettingsOnCore();
        }

        /// <summary>
        /// Copies the capture and communication-render device ids and the four flags into the
        /// service's CurrentSettings. The media-render device, Speakers and HeadsetMode are not
        /// copied here.
        /// </summary>
        void ApplySettingsOnCore()
        {
            // Without CurrentSettings nothing is copied and no CoreEvent message is sent.
            if (m_audioService.CurrentSettings == null) return;


            // A null device selection keeps whatever device id the service already holds.
            if (CurrentCaptureCommunicationDevice != null)
                m_audioService.CurrentSettings.RecordingDevice = CurrentCaptureCommunicationDevice.Id;

            if (CurrentRenderCommunicationDevice != null)
                m_audioService.CurrentSettings.PlayoutDevice = CurrentRenderCommunicationDevice.Id;

            m_audioService.CurrentSettings.NoiseSuppressionEnabled = NoiseSuppression;
            m_audioService.CurrentSettings.AutomaticGainControlEnabled = AutomaticGainControl;
            m_audioService.CurrentSettings.EchoControlEnabled = EchoControl;
            m_audioService.CurrentSettings.TypingDetectionEnabled = TypingDetection;

            // Called once, after every field has been assigned.
            m_audioService.CurrentSettings.NotifySettingsUpdated();


            // Sent on every apply, even when only a flag changed.
            CoreEventMessage.Send(CoreEvent.AudioRenderDeviceChanged, null);
        }

        CollectionViewSource m_CaptureCommunicationDevices;

        /// <summary>
        /// The view is built on first access and reused afterwards. The state-change handler
        /// refreshes it only if it already exists.
        /// </summary>
        public CollectionViewSource CaptureCommunicationDevices
        {
            get
            {
                if (m_CaptureCommunicationDevices == null)
                {
                    // The view wraps the manager's live Devices collection, so it needs
                    // DeviceManager to be set, which the constructor does.
                    m_CaptureCommunicationDevices = new CollectionViewSource() {Source = DeviceManager.Devices };
                    // The sort refers to the property by name, so renaming IAudioDevice.State
                    // would quietly stop the sorting.
                    m_CaptureCommunicationDevices.SortDescriptions.Add(new SortDescription("State", ListSortDirection.Ascending));
                    m_CaptureCommunicationDevices.Filter += new FilterEventHandler(m_CaptureCommunicationDevices_Filter);
                }
                return m_CaptureCommunicationDevices;
            }
        }

        /// <summary>
        /// Hides devices whose state is NotPresent and devices that are not capture devices. The
        /// filter only sets Accepted to false, so every other item keeps the default and is shown.
        /// </summary>
        void m_CaptureCommunicationDevices_Filter(object sender, FilterEventArgs e)
        {
            var item = (e.Item as IAudioDevice);
            if (item.State == DeviceState.NotPresent 
                || item.Type != DataFlow.Capture)
                e.Accepted = false;
        }

        CollectionViewSource m_RenderCommunicationDevices;

        public CollectionViewSource RenderCommunicationDevices
        {
            get
            {
                if (m_RenderCommunicationDevices == null)
                {
                    m_RenderCommunicationDevices = new CollectionViewSource() { Source = DeviceManager.Devices };
                    m_RenderCommunicationDevices.SortDescriptions.Add(new SortDescription("State", ListSortDirection.Ascending));
                    // Uses the same render filter as RenderMediaDevices, so both lists offer the
                    // same devices.
                    m_RenderCommunicationDevices.Filter += new FilterEventHandler(m_RenderDevices_Filter);
                }
                return m_RenderCommunicationDevices;
            }
        }

        void m_RenderDevices_Filter(object sender, FilterEventArgs e)
        {
            var item = (e.Item as IAudioDevice);
            if (item.State == DeviceState.NotPresent
                || item.Type != DataFlow.Render)
                e.Accepted = false;
        }

        CollectionViewSource m_RenderMediaDevices;

        public CollectionViewSource RenderMediaDevices
        {
            get
            {
                if (m_RenderMediaDevices == null)
                {
                    m_RenderMediaDevices = new CollectionViewSource() { Source = DeviceManager.Devices };
                    m_RenderMediaDevices.SortDescriptions.Add(new SortDescription("State", ListSortDirection.Ascending));
                    // Uses the same filter as RenderCommunicationDevices.
                    m_RenderMediaDevices.Filter += new FilterEventHandler(m_RenderDevices_Filter);
                }
                return m_RenderMediaDevices;
            }
        }

        /// <summary>
        /// Handles the manager's device-state event. CheckBeginInvokeOnUI runs the body directly on
        /// the UI thread or posts it there from any other thread, so the bound properties and views
        /// are only changed on the UI thread.
        /// </summary>
        void DeviceManager_OnStateChanhged(object sender, EventArgs e)
        {
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    // Reloads from saved settings and re-applies them to the service. Any
                    // selection made in the page but not yet saved is replaced, and a device that
                    // has gone inactive falls back to its default.
                    LoadConfiguration();

                    // Refresh runs the filter and sort again, so a device that has become
                    // NotPresent drops out of the list.
                    if (m_CaptureCommunicationDevices != null)
                        m_CaptureCommunicationDevices.View.Refresh();
                    if (m_RenderCommunicationDevices != null)
                        m_RenderCommunicationDevices.View.Refresh();
                    if (m_RenderMediaDevices != null)
                        m_RenderMediaDevices.View.Refresh();
                });
        }

        /// <summary>
        /// Unsubscribes before disposing the manager, so the handler does not run against a
        /// disposed manager. Removing a new EventHandler works because delegates with the same
        /// target and method compare equal.
        /// </summary>
        protected override void RemoveEvent()
        {
            DeviceManager.OnStateChanhged -= new EventHandler(DeviceManager_OnStateChanhged);
            DeviceManager.Dispose();
        }

        /// <summary>
        /// Creates the device manager and subscribes to its state changes. The device lists and
        /// LoadConfiguration depend on this having run first.
        /// </summary>
        void initSettings()
        {
            DeviceManager = new WasapiAudioManager();
            DeviceManager.OnStateChanhged += new EventHandler(DeviceManager_OnStateChanhged);
        }

        /// <summary>
        /// The constructor does not load any configuration; LoadConfiguration does that.
        /// </summary>
        public AudioDevicesViewModel(Dalsavik.IM.API.IAudioService audioService)
        {
            this.m_audioService = audioService;
            initSettings();

        }

        IAudioDevice m_CurrentCaptureCommunicationDevice;
        /// <summary>
        /// The selected capture device. Its setter also keeps MicroPlugged and DesiredMicroPlugged
        /// in step with the selection.
        /// </summary>
        public IAudioDevice CurrentCaptureCommunicationDevice
        {
            get
            {
                return m_CurrentCaptureCommunicationDevice;
            }

            set
            {
                if (m_CurrentCaptureCommunicationDevice == value)
                    return;

                m_CurrentCaptureCommunicationDevice = value;
                if (m_CurrentCaptureCommunicationDevice != null)
                {
                    // DesiredMicroPlugged is true only when the selected device is the one saved
                    // in settings. For example, after a fallback to the default capture device,
                    // the ids differ and it is false.
                    DesiredMicroPlugged = m_CurrentCaptureCommunicationDevice.Id == Presentation.Properties.ModelSettings.Default.CaptureCommunicationDevice;
                    // Any selected device counts as a plugged microphone. A null selection clears
                    // both flags in the else branch.
                    MicroPlugged = true;
                }
                else
                {
                    MicroPlugged = false;
                    DesiredMicroPlugged = false;
                }
                RaisePropertyChanged(CurrentCaptureCommunicationDevicePropertyName);
            }
        }

        IAudioDevice m_CurrentRenderCommunicationDevice;
        public IAudioDevice CurrentRenderCommunicationDevice
        {
            get
            {
                return m_CurrentRenderCommunicationDevice;
            }
            set
            {
                if (m_CurrentRenderCommunicationDevice == value)
                    return;

                m_CurrentRenderCommunicationDevice = value;
                RaisePropertyChanged(CurrentRenderCommunicationDevicePropertyName);
            }
        }

        IAudioDevice m_CurrentRenderMediaDevice;
        public IAudioDevice CurrentRenderMediaDevice
        {
            get
            {
                return m_CurrentRenderMediaDevice;
            }
            set
            {
                if (m_CurrentRenderMediaDevice == value)
                    return;

                m_CurrentRenderMediaDevice = value;
                RaisePropertyChanged(CurrentRenderMediaDevicePropertyName);
            }
        }

        RelayCommand m_SetDefaultDevicesCommand;
        /// <summary>
        /// The command is created once, on first access. It selects the manager's three default
        /// devices, but it does not save them or push them to the audio service; that only happens
        /// on SaveConfiguration.
        /// </summary>
        public RelayCommand SetDefaultDevicesCommand
        {
            get
            {
                return m_SetDefaultDevicesCommand ?? (m_SetDefaultDevicesCommand = new RelayCommand(() =>
                {
                    CurrentRenderMediaDevice = DeviceManager.DefaultRenderMediaDevice;
                    CurrentRenderCommunicationDevice = DeviceManager.DefaultRenderCommunicationDevice;
                    CurrentCaptureCommunicationDevice = DeviceManager.DefaultCaptureCommunicationDevice;
                }));
            }
        }
        #endregion
    }
}
