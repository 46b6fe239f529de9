using System;
using System.Windows.Threading;
using GalaSoft.MvvmLight.Threading;
using Dalsavik.Presentation;
using Dalsavik.Presentation.Data;
using Dalsavik.Presentation.Data.ExternalNetworks;
using Dalsavik.Presentation.Enums;
using Dalsavik.Presentation.Messages;
using Dalsavik.Windows.Common.ApplicationMessage;
using Dalsavik.Windows.UI.Popups;

namespace Dalsavik.Windows.UI
{
    /// <summary>
    /// Turns the states the core announces into the screen the main window shows, and opens what
    /// the core asks the user for: the external sign-in window, the dial-in numbers of a conference, the
    /// screens of the help tips and the connection-lost notice.
    /// </summary>
    public class CoreMessageProcess
    {
        private static CoreMessageProcess m_Instance;

        private UIMessageContent m_ConnectionLost;

        private CoreMessageProcess()
        {
            ApplicationState = ApplicationState.Login;
            CoreStateMessage.Register(this, OnCoreState);
            CoreEventMessage.Register(this, OnCoreEvent);
        }

        /// <summary>
        /// Null until Start has run.
        /// </summary>
        public static CoreMessageProcess Instance
        {
            get { return m_Instance; }
        }

        /// <summary>
        /// The screen the last core state asks for; Login until a session opens.
        /// </summary>
        public ApplicationState ApplicationState { get; private set; }

        /// <summary>
        /// Starts listening to the core; later calls do nothing.
        /// </summary>
        public static void Start()
        {
            if (m_Instance == null)
            {
                m_Instance = new CoreMessageProcess();
            }
        }

        private void OnCoreState(CoreStateMessage msg)
        {
            switch (msg.State)
            {
                case CoreState.Login:
                    HideConnectionLost();
                    // The get-started wizard (which reads the session) opens at sign-in while its
                    // "show on startup" box is ticked.
                    SetState(Properties.Settings.Default.ShowGetStarted && ViewModelLocator.DalsavikSession != null
                        ? ApplicationState.ExternalSettings : ApplicationState.Contacts, msg.Param);
                    break;

                case CoreState.OnLine:
                    HideConnectionLost();
                    SetState(ApplicationState.Contacts, msg.Param);
                    break;

                case CoreState.InConference:
                    SetState(ApplicationState.Conference, null);
                    break;

                case CoreState.Disconnecting:
                    SetState(ApplicationState.Logout, msg.Param);
                    break;

                case CoreState.Disconnected:
                    HideConnectionLost();
                    SetState(ApplicationState.Login, msg.Param);
                    break;

                case CoreState.NetworkDisconnected:
                    ShowConnectionLost();
                    break;

                case CoreState.NetworkReconnected:
                    HideConnectionLost();
                    break;
            }
        }

        private void OnCoreEvent(CoreEventMessage msg)
        {
            if (msg.Event == CoreEvent.ExternalLoginRequired)
            {
                var network = msg.Param as ExternalNetworkItem;
                DispatcherHelper.CheckBeginInvokeOnUI(() => new ExternalLoginWindow(network).Show());
            }
            else if (msg.Event == CoreEvent.Pstn)
            {
                var infos = msg.Param as UIConferenceInfo;
                DispatcherHelper.CheckBeginInvokeOnUI(() => new UIMessageContent(new PstnPopup(infos), location.conference).ShowMessage());
            }
            // The help tips of the events list open the screen they tell of.
            else if (msg.Event == CoreEvent.HelpNewCall)
            {
                ApplicationStateMessage.Send(ApplicationState.Contacts, "Contacts");
            }
            else if (msg.Event == CoreEvent.HelpSchedule)
            {
                ApplicationStateMessage.Send(ApplicationState.HowToScheduleAConf);
            }
            else if (msg.Event == CoreEvent.HelpUpdateProfile)
            {
                ApplicationStateMessage.Send(ApplicationState.InAppSettings, "AccountSettings");
            }
        }

        /// <summary>
        /// The state is kept at once; the main window is told on the UI thread, after the sender
        /// is done (ConferencesViewModel announces InConference before it sets the conference id).
        /// </summary>
        private void SetState(ApplicationState state, object param)
        {
            ApplicationState = state;
            DispatcherHelper.UIDispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
            {
                if (state == ApplicationState.Conference)
                {
                    param = ViewModelLocator.Instance.Conferences.CurentConferenceID;
                }
                ApplicationStateMessage.Send(state, param);
            }));
        }

        private void ShowConnectionLost()
        {
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                if (m_ConnectionLost == null)
                {
                    m_ConnectionLost = new UIMessageContent(new ConnectionLostPopup(), location.application);
                    m_ConnectionLost.ShowMessage();
                }
            });
        }

        private void HideConnectionLost()
        {
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                if (m_ConnectionLost != null)
                {
                    m_ConnectionLost.SendOutDated(this);
                    m_ConnectionLost = null;
                }
            });
        }
    }
}
