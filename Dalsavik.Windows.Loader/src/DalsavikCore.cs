using System;
using System.Windows;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;
using log4net;
using Microsoft.Win32;
using Dalsavik.Presentation;
using Dalsavik.Presentation.Configuration;
using Dalsavik.Presentation.Data.Meetings;
using Dalsavik.Presentation.Enums;
using Dalsavik.Presentation.Messages;
using Dalsavik.Windows.Common;
using Dalsavik.Windows.Common.ApplicationMessage;
using Dalsavik.Windows.Common.Audio;
using Dalsavik.Windows.Loader.Notifs;
using Dalsavik.Windows.UI;

namespace Dalsavik.Windows.Loader
{
    /// <summary>
    /// Starts and stops what runs behind the windows: localisation, the core (CoreManager and its
    /// container), the services the windows take from SimpleIoc, the tray and its notifications.
    /// </summary>
    class DalsavikCore
    {
        static private ILog _log = LogManager.GetLogger(typeof(DalsavikCore));

        private CoreManager m_CoreManager;
        private MessageProcessor m_MessageProcessor;

        public bool Start()
        {
            _log.Info("Start core");
            BootStraper.Start();
            // Builds the container, so view models can be resolved from here on.
            m_CoreManager = new CoreManager();

            SimpleIoc.Default.Register<ILoaderSettings>(() => new LoaderSettings());
            // Created on first use: it reads the user's audio devices from the container.
            SimpleIoc.Default.Register<ISoundsManager>(() => new WasapiSoundsManager());

            QueuedNotifications.Start();
            m_MessageProcessor = new MessageProcessor();
            Messenger.Default.Register<UIMessageAction>(this, true, m_MessageProcessor.Process);
            CoreEventMessage.Register(this, CoreEventProcess);
            ConferenceEventMessage.Register(this, ConferenceEventProcess);
            SystemEvents.PowerModeChanged += SystemEvents_PowerModeChanged;

            // The core connects, checks the version and signs in again from the saved session.
            CoreCommandMessage.Send(CoreCommand.Start);
            // Reads the update manifest now, then every 30 minutes. The status view model reports a
            // newer version when a load changes the versions, so it is made before the first load.
            _ = ViewModelLocator.Instance.StatusService;
            DalsavikSettings.Instance.Start();
            return true;
        }

        public void Stop()
        {
            _log.Info("Stop core");
            SystemEvents.PowerModeChanged -= SystemEvents_PowerModeChanged;
            CoreEventMessage.UnRegister(this);
            ConferenceEventMessage.UnRegister(this);
            Messenger.Default.Unregister<UIMessageAction>(this);
            QueuedNotifications.Stop();
            DalsavikSettings.Instance.Stop();

            // Saves the user's choices, closes the session and disposes the container.
            CoreCommandMessage.Send(CoreCommand.Stop);
            m_CoreManager.Dispose();

            if (SimpleIoc.Default.ContainsCreated<ISoundsManager>())
            {
                ((IDisposable)SimpleIoc.Default.GetInstance<ISoundsManager>()).Dispose();
            }
        }

        private void CoreEventProcess(CoreEventMessage msg)
        {
            switch (msg.Event)
            {
                case CoreEvent.UpdateAvailable:
                    DispatcherHelper.CheckBeginInvokeOnUI(() => QueuedNotifications.Add(new UpdateNotif()));
                    break;
                case CoreEvent.OutDatedProtocol:
                    ((App)Application.Current).switchInUpdateMode();
                    break;
                case CoreEvent.NewChatMessage:
                    DispatcherHelper.CheckBeginInvokeOnUI(() => QueuedNotifications.Add(new ChatNotif((UIMeetingEvent)msg.Param)));
                    break;
                case CoreEvent.Chat:
                    // A chat just created opens at once.
                    DispatcherHelper.CheckBeginInvokeOnUI(() => ApplicationStateMessage.Send(ApplicationState.ShowChat, msg.Param));
                    break;
                case CoreEvent.AudioRenderDeviceChanged:
                    if (SimpleIoc.Default.ContainsCreated<ISoundsManager>())
                    {
                        ((WasapiSoundsManager)SimpleIoc.Default.GetInstance<ISoundsManager>()).ReloadDevices();
                    }
                    break;
            }
        }

        /// <summary>
        /// Each conference event has its sound; the calling tone loops until the call ends.
        /// </summary>
        private void ConferenceEventProcess(ConferenceEventMessage msg)
        {
            var sounds = SimpleIoc.Default.GetInstance<ISoundsManager>();
            switch (msg.State)
            {
                case ConferenceEvent.UserJoin:
                    sounds.PlayEvent(Sounds.EnterConference);
                    break;
                case ConferenceEvent.UserLeft:
                    sounds.PlayEvent(Sounds.LeaveConference);
                    break;
                case ConferenceEvent.UserDeny:
                case ConferenceEvent.UserNoAnwser:
                    sounds.PlayEvent(Sounds.CallDecline);
                    break;
                case ConferenceEvent.UserLater:
                    sounds.PlayEvent(Sounds.CallAnswerLater);
                    break;
                case ConferenceEvent.Whisper:
                    sounds.PlayEvent(Sounds.Whisper);
                    break;
                case ConferenceEvent.ExitWhisper:
                case ConferenceEvent.ExitWhisperContact:
                    sounds.PlayEvent(Sounds.ExitWhisper);
                    break;
                case ConferenceEvent.Mute:
                    sounds.PlayEvent(Sounds.Mute);
                    break;
                case ConferenceEvent.UnMute:
                    sounds.PlayEvent(Sounds.UnMute);
                    break;
                case ConferenceEvent.Calling:
                    sounds.PlayLoop(Sounds.Calling);
                    break;
                case ConferenceEvent.EndCalling:
                    sounds.StopLoop(Sounds.Calling);
                    break;
                case ConferenceEvent.AllUsersLeft:
                    sounds.PlayEvent(Sounds.EndCall);
                    break;
                case ConferenceEvent.Notification:
                    sounds.PlayEvent(Sounds.Notification);
                    break;
            }
        }

        /// <summary>
        /// The core lets the connection go before the system sleeps and signs in again when it
        /// wakes up.
        /// </summary>
        private void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            if (e.Mode == PowerModes.Suspend)
            {
                CoreCommandMessage.Send(CoreCommand.Hibernate);
            }
            else if (e.Mode == PowerModes.Resume)
            {
                CoreCommandMessage.Send(CoreCommand.WakeUp);
            }
        }
    }
}
