using System;

using GalaSoft.MvvmLight;
using Dalsavik.IM.API;
using log4net;

using Dalsavik.Presentation.Tools;
using GalaSoft.MvvmLight.Command;
using Pelmevel.DotNETKit.Network;
using Dalsavik.Presentation.Configuration;
using Dalsavik.Presentation.Enums;
using Dalsavik.Presentation.Messages;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using Dalsavik.IM.Model;
using Dalsavik.Tools.Threading;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.IM.Model.Notifications;
using System.Diagnostics;
using System.Reflection;


namespace Dalsavik.Presentation.ViewModel
{
    /// <summary>
    /// Watches the status service for lost connections, unexpected errors and outdated protocols,
    /// and turns them into core state or event messages. It also compares the running version
    /// against the settings to report updates. Event subscriptions made in the constructor stay in
    /// place until Stop or RemoveEvent runs.
    /// </summary>
    public class StatusServiceViewModel : DisposableViewModelBase
    {
        /// <summary>
        /// The <see cref="ProtocolVersion" /> property's name.
        /// </summary>
        public const string ProtocolVersionPropertyName = "ProtocolVersion";

        /// <summary>
        /// The <see cref="HasUpdate" /> property's name.
        /// </summary>
        public const string HasUpdatePropertyName = "HasUpdate";

        /// <summary>
        /// The <see cref="IsConnectionAttempt" /> property's name.
        /// </summary>
        public const string IsConnectionAttemptPropertyName = "IsConnectionAttempt";

        /// <summary>
        /// The <see cref="ConnectionFailed" /> property's name.
        /// </summary>
        public const string ConnectionFailedPropertyName = "ConnectionFailed";

        /// <summary>
        /// The <see cref="CheckInProgress" /> property's name.
        /// </summary>
        public const string CheckInProgressPropertyName = "CheckInProgress";

        /// <summary>
        /// The m_statu service.
        /// </summary>
        private IStatusService m_statuService;

        private LoginViewModel m_loginModel;

        /// <summary>
        /// The m_ connection changed.
        /// </summary>
        private EventHandler m_ConnectionChanged;

        /// <summary>
        /// Occurs when [m_ connection changed].
        /// </summary>
        public event EventHandler OnConnectionAttemptChanged
        {
            add { m_ConnectionChanged += value; }
            remove { m_ConnectionChanged -= value; }
        }

        /// <summary>
        /// The m_ protocol version.
        /// </summary>
        private string m_ProtocolVersion = "";

        /// <summary>
        /// The m_ has update.
        /// </summary>
        private bool m_HasUpdate = false;

        /// <summary>
        /// The m_ is connection attempt.
        /// </summary>
        private bool m_IsConnectionAttempt = false;

        /// <summary>
        /// The m_ connection failed.
        /// </summary>
        private bool m_ConnectionFailed = false;

        /// <summary>
        /// The m_ settings.
        /// </summary>
        private UpdateSettings m_Settings = null;

        /// <summary>
        /// The m_ update command.
        /// </summary>
        private RelayCommand m_UpdateCommand;

        /// <summary>
        /// The m_ setting URL.
        /// </summary>
        private string m_SettingUrl;

        /// <summary>
        /// The m_ check update command.
        /// </summary>
        private RelayCommand m_CheckUpdateCommand;

        /// <summary>
        /// The m_ last check.
        /// </summary>
        private DateTime m_lastCheck = DateTime.MinValue;

        /// <summary>
        /// The m_ check in progress.
        /// </summary>
        private bool m_CheckInProgress = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="StatusServiceViewModel" /> class.
        /// </summary>
        /// <param name="statuService">The statu service.</param>
        /// <param name="loginModel">The login model.</param>
        public StatusServiceViewModel(IStatusService statuService, LoginViewModel loginModel)
        {
            _log.Info("create");
            m_statuService = statuService;
            m_loginModel = loginModel;
            // ProtocolVersion is read once here, so a later change in the service is not reflected
            // unless this setter is called again.
            this.ProtocolVersion = m_statuService.ProtocolVersion;
            m_statuService.OnConnectionLost += m_statuService_OnConnectionLost;
            m_statuService.OnUnexpectedError += m_statuService_OnUnexpectedError;
            m_statuService.OnOutdatedProtocol += m_statuService_OnOutdatedProtocol;
            NetworkChange.NetworkAvailabilityChanged += NetworkChange_NetworkAvailabilityChanged;
            // DalsavikSettings is a singleton, so this subscription holds this instance alive
            // until RemoveEvent detaches it.
            DalsavikSettings.Instance.Versions.Changed += Versions_Changed;
        }

        public void Stop()
        {
            RemoveEvent();
        }

        private bool runing = true;

        /// <summary>
        /// Removes the event.
        /// </summary>
        protected override void RemoveEvent()
        {
            // The runing flag makes unsubscription happen only once, so Stop and the base class's
            // RemoveEvent can both be called without detaching twice.
            if (runing)
            {
                runing = false;
                _log.Info("RemoveEvent");
                m_statuService.OnConnectionLost -= m_statuService_OnConnectionLost;
                m_statuService.OnUnexpectedError -= m_statuService_OnUnexpectedError;
                m_statuService.OnOutdatedProtocol -= m_statuService_OnOutdatedProtocol;
                NetworkChange.NetworkAvailabilityChanged -= NetworkChange_NetworkAvailabilityChanged;
                DalsavikSettings.Instance.Versions.Changed -= Versions_Changed;
            }
        }
        /// <summary>
        /// Handles the NetworkAvailabilityChanged event of the NetworkChange control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="NetworkAvailabilityEventArgs" /> instance containing the event data.</param>
        private void NetworkChange_NetworkAvailabilityChanged(object sender, NetworkAvailabilityEventArgs e)
        {
        }

        /// <summary>
        /// Handles the OutdatedProtocol event of the m_statuService control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="evt">The <see cref="DefaultErrorNotification" /> instance containing the event data.</param>
        private void m_statuService_OnOutdatedProtocol(object sender, NotificationEventArgs<DefaultErrorNotification> e)
        {
            CoreEventMessage.Send(CoreEvent.OutDatedProtocol);
        }

        /// <summary>
        /// Handles the UnexpectedError event of the m_statuService control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="evt">The <see cref="DefaultErrorNotification" /> instance containing the event data.</param>
        private void m_statuService_OnUnexpectedError(object sender, NotificationEventArgs<DefaultErrorNotification> evt)
        {
            CoreStateMessage.Send(CoreState.GlobalError);
        }

        /// <summary>
        /// Handles the NetworkLost event of the m_statuService control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="evt">The <see cref="ErrorConnectionEvent" /> instance containing the event data.</param>
        private void m_statuService_OnConnectionLost(object sender, NotificationEventArgs<ConnectionLostNotification> evt)
        {
            _log.Info("StatuService OnConnectionLost");
            CoreStateMessage.Send(CoreState.NetworkDisconnected);

            // The Reconnect callback can run after this view model has been stopped, because
            // nothing here checks IsCleaned. On failure the settings are reloaded inside the
            // callback, so a second connection loss can overlap a reload that is still running.
            evt.Notification.Error.Reconnect(res =>
            {
                try
                {
                    if (res.Success)
                    {
                        CoreStateMessage.Send(CoreState.NetworkReconnected);
                    }
                    else
                    {
                        CoreStateMessage.Send(CoreState.Disconnected);

                        // CheckInProgress brackets the reload so that CheckIsPertinant refuses a
                        // manual check meanwhile. The flag is reset even if LoadConfiguration
                        // throws.
                        CheckInProgress = true;
                        try
                        {
                            DalsavikSettings.Instance.LoadConfiguration();
                        }
                        finally
                        {
                            CheckInProgress = false;
                        }

                    }
                }
                catch (IMException ex)
                {
                    _log.Info("StatuService OnConnectionLost failed", ex);
                    CoreStateMessage.Send(CoreState.Disconnected);
                }
                catch (Exception ex)
                {
                    _log.Error("StatuService OnConnectionLost failed", ex);
                    CoreStateMessage.Send(CoreState.Disconnected);
                }
            });
        }

        /// <summary>
        /// Gets the protocol version.
        /// </summary>
        /// <value>The protocol version.</value>
        public string ProtocolVersion
        {
            get
            {
                return m_ProtocolVersion;
            }
            internal set
            {
                if (m_ProtocolVersion == value)
                {
                    return;
                }
                m_ProtocolVersion = value;
                RaisePropertyChanged(ProtocolVersionPropertyName);
            }
        }

        /// <summary>
        /// Gets the server address.
        /// </summary>
        /// <value>The server address.</value>
        public string ServerAddress
        {
            get
            {
                return m_statuService.ServerAddress;

            }
        }
        /// <summary>
        /// Gets a value indicating whether this instance has update.
        /// </summary>
        /// <value><c>true</c> if this instance has update; otherwise, <c>false</c>.</value>
        public bool HasUpdate
        {
            get
            {
                return m_HasUpdate;
            }
            internal set
            {
                if (m_HasUpdate == value)
                {
                    return;
                }

                m_HasUpdate = value;
                RaisePropertyChanged(HasUpdatePropertyName);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is connection attempt.
        /// </summary>
        /// <value><c>true</c> if this instance is connection attempt; otherwise, <c>false</c>.</value>
        public bool IsConnectionAttempt
        {
            get
            {
                return m_IsConnectionAttempt;
            }
            set
            {
                if (m_IsConnectionAttempt == value)
                {
                    return;
                }

                // The field is assigned before notifying, so handlers and UpdateConectionState see
                // the new value. The plain event is raised with null arguments, not
                // EventArgs.Empty.
                m_IsConnectionAttempt = value;
                if (m_ConnectionChanged != null)
                {
                    m_ConnectionChanged(this, null);
                }

                if (m_loginModel != null)
                {
                    m_loginModel.UpdateConectionState();
                }

                RaisePropertyChanged(IsConnectionAttemptPropertyName);
            }
        }

        /// <summary>
        /// Starts the check.
        /// </summary>
        public void StartCheck()
        {
            CheckConnection();
        }

        /// <summary>
        /// Handle event from DalsavikConfig when Version is changed.
        /// </summary>
        /// <param name="sender">. The sender</param>
        /// <param name="e">The event arguments</param>
        void Versions_Changed(object sender, EventArgs e)
        {
            CheckUpdateByEvent();
        }

        /// <summary>
        /// Checks the update by event.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if there is update; otherwise, <c>false</c>.
        /// </returns>
        public bool CheckUpdateByEvent()
        {
            bool bUpdate = false;
            try
            {
                HasUpdate = DalsavikSettings.Instance.Versions.Last > CurrentVersion;
                if (HasUpdate)
                {
                    // A version below Minimal is reported as an outdated protocol and makes the
                    // method return true. An update that is merely available returns false.
                    if (CurrentVersion < DalsavikSettings.Instance.Versions.Minimal)
                    {
                        CoreEventMessage.Send(CoreEvent.OutDatedProtocol);
                        bUpdate = true;
                    }
                    else
                        CoreEventMessage.Send(CoreEvent.UpdateAvailable);
                }
            }
            catch
            {
            }
            return bUpdate;
        }

        /// <summary>
        /// Checks the connection.
        /// </summary>
        public void CheckConnection(bool showAttempt = true)
        {
            // After cleanup no new check is started, and the same test inside the callback ignores
            // results that arrive late.
            if (IsCleaned)
                return;
            // With showAttempt false the check runs silently. The login error is not cleared and
            // IsConnectionAttempt stays unchanged, but the finally block still sets it to false.
            if (showAttempt)
            {
                m_loginModel.ErrorCode = LoginError.None;
                IsConnectionAttempt = true;
            }

            m_statuService.CheckProtocolVersion((res) =>
            {
                try
                {
                    if (!IsCleaned)
                    {
                        // A false result means the server rejected this protocol version. Reading
                        // res.Result is also where a failed request surfaces as an exception.
                        if (!res.Result.Value)
                            CoreEventMessage.Send(CoreEvent.OutDatedProtocol);

                        // Only a previous network error is cleared on success, so other login
                        // errors such as a proxy error are left for the login flow.
                        if (m_loginModel.ErrorCode == LoginError.NoNetworkError)
                            m_loginModel.ErrorCode = LoginError.None;
                    }
                }
                catch (IMException ex)
                {
                    if (!IsCleaned)
                    {
                        _log.Info("CheckConnection failed", ex);

                        // A ProxyException wrapped inside the IMException is reported separately
                        // so the user can be pointed at proxy settings instead of general
                        // connectivity.
                        if (ex.InnerException is ProxyException)
                            m_loginModel.ErrorCode = LoginError.ProxyError;
                        else
                            m_loginModel.ErrorCode = LoginError.NoNetworkError;
                    }
                }
                catch (Exception e)
                {
                    _log.Error("CheckConnection failed", e);
                    m_loginModel.ErrorCode = LoginError.NoNetworkError;
                }
                finally
                {
                    // Always cleared, even after cleanup, so the login view never stays stuck
                    // showing an attempt in progress.
                    IsConnectionAttempt = false;
                }
            });
        }

        /// <summary>
        /// Gets a value indicating whether [connection failed].
        /// </summary>
        /// <value><c>true</c> if [connection failed]; otherwise, <c>false</c>.</value>
        public bool ConnectionFailed
        {
            get
            {
                return m_ConnectionFailed;
            }
            set
            {
                if (m_ConnectionFailed == value)
                {
                    return;
                }
                m_ConnectionFailed = value;
                RaisePropertyChanged(ConnectionFailedPropertyName);
            }
        }

        /// <summary>
        /// Gets the settings.
        /// </summary>
        /// <value>The settings.</value>
        public UpdateSettings Settings
        {
            get
            {
                if (m_Settings == null)
                {
                    // The section is read lazily and cached. A missing section leaves the field
                    // null, so GetSection is tried again on every access.
                    m_Settings = (UpdateSettings)ViewModelLocator.DalsavikConfiguration.GetSection("updateConfiguration");
                }
                return m_Settings;
            }
        }
        /// <summary>
        /// Gets the update command.
        /// </summary>
        /// <value>The update command.</value>
        public RelayCommand UpdateCommand
        {
            get
            {
                return m_UpdateCommand ?? (m_UpdateCommand = new RelayCommand(() =>
                {

                }));
            }
        }

        /// <summary>
        /// Updates this instance.
        /// </summary>
        public void Update()
        {
            try
            {
                Process.Start(DalsavikSettings.Instance.Versions.UpdatePath);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Gets the manifest URL.
        /// </summary>
        /// <value>The manifest URL.</value>
        public string ManifestUrl
        {
            get
            {
                // The URL is cached only once Settings exists. Until then null is returned and the
                // lookup is repeated.
                if (m_SettingUrl == null)
                {
                    if (Settings == null)
                    {
                        return null;
                    }
                    m_SettingUrl = Settings.ManifestUrl;
                }
                return m_SettingUrl;
            }
        }

        /// <summary>
        /// Gets the check update command.
        /// </summary>
        /// <value>The check update command.</value>
        public RelayCommand CheckUpdateCommand
        {
            get
            {
                return m_CheckUpdateCommand ?? (m_CheckUpdateCommand = new RelayCommand(() =>
                {
                    CheckUpdate();
                }));
            }
        }

        /// <summary>
        /// Gets the current version.
        /// </summary>
        /// <value>The current version.</value>
        static System.Version CurrentVersion
        {
            // Takes the version of the entry assembly, which is the executable, not this library.
            // GetEntryAssembly can be null in hosts that are not started from a managed
            // executable.
            get { return Assembly.GetEntryAssembly().GetName().Version; }
        }

        /// <summary>
        /// Gets the UI version.
        /// </summary>
        /// <value>The UI version.</value>
        public static string UiVersion
        {
            get
            {
                return CurrentVersion.ToString();
            }
        }

        /// <summary>
        /// Checks the update.
        /// </summary>
        public void CheckUpdate()
        {
            // The reload runs on a background thread, so the HasUpdate comparison below reads the
            // versions as they stood before that reload. The Versions_Changed handler rechecks
            // once the reload completes.
            if (CheckIsPertinant)
            {
                Task.Factory.StartNew(() =>
                {

                    CheckInProgress = true;
                    try
                    {
                        DalsavikSettings.Instance.LoadConfiguration();
                    }
                    catch (Exception ex)
                    {
                        _log.Error("CheckUpdate failed", ex);
                    }
                    finally
                    {
                        CheckInProgress = false;
                    }
                });
            }

            try
            {
                HasUpdate = DalsavikSettings.Instance.Versions.Last > CurrentVersion;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Gets a value indicating whether [check is pertinant].
        /// </summary>
        /// <value><c>true</c> if [check is pertinant]; otherwise, <c>false</c>.</value>
        bool CheckIsPertinant
        {
            get
            {
                // A check is allowed only when none is running and more than 5 seconds have passed
                // since m_lastCheck. m_lastCheck is never updated in this class, so from MinValue
                // the time test always passes.
                return !CheckInProgress && DateTime.Now - m_lastCheck > TimeSpan.FromSeconds(5) ? true : false;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [check in progress].
        /// </summary>
        /// <value><c>true</c> if [check in progress]; otherwise, <c>false</c>.</value>
        public bool CheckInProgress
        {
            get
            {
                return m_CheckInProgress;
            }
            set
            {
                if (m_CheckInProgress == value)
                {
                    return;
                }
                m_CheckInProgress = value;
                RaisePropertyChanged(CheckInProgressPropertyName);
            }
        }


        private static ILog _log = LogManager.GetLogger(typeof(StatusServiceViewModel));

    }


}
