/*
 * Holds the proxy fields bound to the settings page, fills them from NetworkSettings.Default and
 * writes them back on save. Apply builds a ProxyConfiguration from the current fields, then sets
 * both the environment's proxy and Connection. The constructor and Start both reload the stored
 * values, so Start applies what is saved and drops any unsaved edits. SaveConfiguration persists
 * the values before applying them, so the engine's proxy matches the stored settings. Each setter
 * returns early on an equal value, so change notifications fire only on real changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using log4net;
using Pelmevel.DotNETKit.Network.Proxy;
using Dalsavik.IM;
using Dalsavik.Presentation.Enums;
using Dalsavik.Presentation.Properties;

namespace Dalsavik.Presentation.ViewModel
{
    /// <summary>
    /// Proxy settings, editable before login. Start and SaveConfiguration hand the proxy to the engine's
    /// environment, which the next connection uses: none while the mode is Unset, the system's proxy for
    /// the server in Automatic, the typed one in Manual.
    /// </summary>
    public class NetworkViewModel : DisposableViewModelBase
    {
        /// <summary>
        /// Written to only when proxy detection throws inside Apply.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(NetworkViewModel));

        /// <summary>
        /// Receives the built proxy and supplies the server hosts and port that Automatic detection
        /// checks against.
        /// </summary>
        private readonly IEnvironment m_Environment;

        public NetworkViewModel(IEnvironment environment)
        {
            m_Environment = environment;
            LoadConfiguration();
        }

        #region Properties

        public const string ModePropertyName = "Mode";
        private ProxyMode m_Mode;
        public ProxyMode Mode
        {
            get { return m_Mode; }
            set
            {
                if (m_Mode == value)
                    return;
                m_Mode = value;
                RaisePropertyChanged(ModePropertyName);
            }
        }

        public const string ProtocolPropertyName = "Protocol";
        private ProxyProtocol m_Protocol;
        /// <summary>
        /// Choosing a protocol puts its usual port in Port.
        /// </summary>
        public ProxyProtocol Protocol
        {
            get { return m_Protocol; }
            set
            {
                if (m_Protocol == value)
                    return;
                m_Protocol = value;
                // The enum's numeric value is used as the port, so picking a protocol overwrites
                // any port typed before. Port raises its notification before Protocol does.
                Port = (int)value;
                RaisePropertyChanged(ProtocolPropertyName);
            }
        }

        public Dictionary<ProxyProtocol, string> Protocols
        {
            get { return Enums.Enums.GetProxyProtocols(); }
        }

        public const string HostPropertyName = "Host";
        private string m_Host;
        public string Host
        {
            get { return m_Host; }
            set
            {
                if (m_Host == value)
                    return;
                m_Host = value;
                RaisePropertyChanged(HostPropertyName);
            }
        }

        public const string PortPropertyName = "Port";
        private int m_Port;
        public int Port
        {
            get { return m_Port; }
            set
            {
                if (m_Port == value)
                    return;
                m_Port = value;
                RaisePropertyChanged(PortPropertyName);
            }
        }

        public const string UserNamePropertyName = "UserName";
        private string m_UserName;
        public string UserName
        {
            get { return m_UserName; }
            set
            {
                if (m_UserName == value)
                    return;
                m_UserName = value;
                RaisePropertyChanged(UserNamePropertyName);
            }
        }

        public const string PasswordPropertyName = "Password";
        private string m_Password;
        public string Password
        {
            get { return m_Password; }
            set
            {
                if (m_Password == value)
                    return;
                m_Password = value;
                RaisePropertyChanged(PasswordPropertyName);
            }
        }

        public const string ConnectionPropertyName = "Connection";
        private ProxyConnection m_Connection;
        /// <summary>
        /// How the engine connects since the settings were last applied.
        /// </summary>
        public ProxyConnection Connection
        {
            get { return m_Connection; }
            // Only Apply changes this, so it shows the last applied state rather than the edited
            // fields.
            private set
            {
                if (m_Connection == value)
                    return;
                m_Connection = value;
                RaisePropertyChanged(ConnectionPropertyName);
            }
        }

        #endregion

        public override void Start()
        {
            // Reloading first means Apply sees the saved values, not leftover edits from the page.
            LoadConfiguration();
            Apply();
        }

        /// <summary>
        /// Shows the saved settings again, dropping unsaved edits.
        /// </summary>
        public override void LoadConfiguration()
        {
            var settings = NetworkSettings.Default;
            Mode = settings.ProxyMode;
            // The field is assigned directly, skipping the setter, so the protocol's default port
            // cannot replace the saved port set two lines below. The notification is raised by
            // hand instead.
            m_Protocol = settings.ProxyProtocol;
            RaisePropertyChanged(ProtocolPropertyName);
            Port = settings.ProxyPort;
            Host = settings.ProxyHost;
            UserName = settings.ProxyUserName;
            Password = settings.ProxyPassword;
        }

        public override void SaveConfiguration()
        {
            var settings = NetworkSettings.Default;
            settings.ProxyMode = Mode;
            settings.ProxyProtocol = Protocol;
            settings.ProxyHost = Host;
            settings.ProxyPort = Port;
            settings.ProxyUserName = UserName;
            settings.ProxyPassword = Password;
            settings.Save();
            Apply();
        }

        private void Apply()
        {
            // Starting at NONE means Unset, a blank manual host, or a failure during detection all
            // end as a direct connection.
            var proxy = new ProxyConfiguration { ProxyType = ProxyType.NONE };
            try
            {
                // Manual mode with a host of only spaces falls through both branches. The type
                // stays NONE and Connection becomes Direct.
                if (Mode == ProxyMode.Manual && !string.IsNullOrWhiteSpace(Host))
                {
                    // Any protocol other than Socks5 is sent as HTTP.
                    proxy.ProxyType = Protocol == ProxyProtocol.Socks5 ? ProxyType.SOCKS5 : ProxyType.HTTP;
                    proxy.ProxyHost = Host.Trim();
                    proxy.ProxyPort = Port;
                    // An empty user name becomes null. The password is passed on unchanged, even
                    // when it is empty.
                    proxy.ProxyUsername = string.IsNullOrEmpty(UserName) ? null : UserName;
                    proxy.ProxyPassword = Password;
                }
                else if (Mode == ProxyMode.Automatic)
                {
                    // Only the first server host is checked, as an http URI with the environment's
                    // port. An empty host list makes First throw, which the catch below handles.
                    var server = new Uri("http://" + m_Environment.ServerHosts.First() + ":" + m_Environment.ServerPort);
                    var system = WebRequest.GetSystemWebProxy();
                    // When the system proxy bypasses the server, the type stays NONE. An automatic
                    // proxy is given no credentials.
                    if (!system.IsBypassed(server))
                    {
                        var address = system.GetProxy(server);
                        proxy.ProxyType = ProxyType.HTTP;
                        proxy.ProxyHost = address.Host;
                        proxy.ProxyPort = address.Port;
                    }
                }
            }
            catch (Exception ex)
            {
                // If detection throws before the type is set to HTTP, the type stays NONE and
                // Apply still completes.
                _log.Error("Proxy detection failed", ex);
            }
            // This runs even after a failed detection, so the environment always receives a
            // configuration.
            m_Environment.Proxy = proxy;
            Connection = proxy.ProxyType == ProxyType.NONE ? ProxyConnection.Direct : ProxyConnection.Proxy;
        }
    }
}
