/*
 * Manages the application's main connection through one session provider created at construction,
 * plus separate anonymous sessions. OpenSession or OpenAnonymousSession opens the main connection
 * lazily against an endpoint resolved from ServerHost and the configured port. EndSession closes
 * it and also clears ServerHost, so the host must be set again before reconnecting.
 * Main-connection operations are serialized on a static lock shared by every instance of the
 * class. The lifecycle listener turns connection events into monitoring events, while anonymous
 * requests use a fresh provider and an endpoint built from the first configured host.
 */
using log4net;
using System;
using System.Linq;
using System.Net;
using Pelmevel.DotNETKit.Network;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.IM.Model.Monitor;

namespace Dalsavik.IM.Services.Session
{
    class SessionStore : ISessionStore
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(SessionStore));

        /// <summary>
        /// Static, so opening and ending the main session are serialized across all SessionStore
        /// instances, not just within one.
        /// </summary>
        private static readonly object MainSessionLocker = new object();

        private readonly IEnvironment m_environment;
        private readonly ISessionProviderFactory m_providerFactory;
        private readonly IMonitoringEngine m_monitoringEngine;
        private readonly ISessionProvider m_sessionProvider;

        private string m_ServerHost;
        private IPEndPoint m_currentEndpoint;
        private IPEndPoint m_randomEndpoint;

        /// <summary>
        /// Records whether the call that last bound the provider was OpenAnonymousSession; opening
        /// while already bound leaves it unchanged.
        /// </summary>
        public bool isAnonymousSession { get; private set; }

        private object m_lockServerHost = new object();

        public SessionStore(IEnvironment environment, ISessionProviderFactory providerFactory, IMonitoringEngine monitoringEngine)
        {
           
            m_environment = environment;
            m_providerFactory = providerFactory;
            m_monitoringEngine = monitoringEngine;

            m_sessionProvider = m_providerFactory.Create();
        }

        public string ServerHost
        {
            get { lock(m_lockServerHost) return m_ServerHost; }
            // Changing the host drops the cached endpoint, so the next CurrentEndpoint read
            // resolves the new host.
            set { lock (m_lockServerHost) { m_ServerHost = value; m_currentEndpoint = null;  } }

        }

        /// <summary>
        /// Resolves lazily and caches the result until ServerHost is set again. An unset or empty
        /// host throws InvalidOperationException, and any failure is logged at debug level and
        /// rethrown with nothing cached.
        /// </summary>
        private IPEndPoint CurrentEndpoint
        {
            get
            {
                if (m_currentEndpoint == null)
                {
                    try
                    {
                        if (String.IsNullOrEmpty(ServerHost))
                            throw new InvalidOperationException("Server host must be configured");

                        m_currentEndpoint = IPHelper.ResolveEndpoint(ServerHost, m_environment.ServerPort);
                    }
                    catch(Exception ex)
                    {
                        //Throw after debug inspect exception
                        Logger.Debug("Get CurrentEndpoint retry", ex);
                        throw;
                    }
                }
                return m_currentEndpoint;
            }
        }

        /// <summary>
        /// Uses only the first entry of ServerHosts, and First throws InvalidOperationException
        /// when that list is empty. The result is cached and not cleared anywhere in this class.
        /// </summary>
        private IPEndPoint RandomEndpoint
        {
            get
            {
                
                if (m_randomEndpoint == null)
                {
                    var serverHost = m_environment.ServerHosts.First();
                    var serverPort = m_environment.ServerPort;

                    try
                    {
                        m_randomEndpoint = IPHelper.ResolveEndpoint(serverHost, serverPort);
                    }
                    catch(Exception ex)
                    {
                        //Throw after debug inspect exception
                        Logger.Debug("Get RandomEndpoint retry", ex);
                        throw;
                    }
                }
                return m_randomEndpoint;
            }
        }
      
        /// <summary>
        /// If the provider is already bound, a new session is created on the existing connection
        /// without resolving the endpoint.
        /// </summary>
        public ISession OpenSession()
        {
            lock (MainSessionLocker)
            { 
                if (!m_sessionProvider.Bound)
                {
                    isAnonymousSession = false;
                    var lifecycleListener = new MainClientLifecycleListener(m_monitoringEngine);
                    m_sessionProvider.Init(CurrentEndpoint, lifecycleListener);
                }
                return m_sessionProvider.CreateSession();
            }
        }

        public ISession OpenAnonymousSession()
        {
            lock (MainSessionLocker)
            {
                if (!m_sessionProvider.Bound)
                {
                    // Both open methods connect the same way to CurrentEndpoint; they differ only
                    // in the flag they record.
                    isAnonymousSession = true;
                    var lifecycleListener = new MainClientLifecycleListener(m_monitoringEngine);
                    m_sessionProvider.Init(CurrentEndpoint, lifecycleListener);
                }
                return m_sessionProvider.CreateSession();
            }
        }

        /// <summary>
        /// Does nothing when not connected. ServerHost is cleared in the finally even if End
        /// throws, so a following OpenSession fails until a host is configured again.
        /// </summary>
        public void EndSession()
        {
            lock (MainSessionLocker)
            {
                if (!m_sessionProvider.Bound)
                    return;

                try
                {
                   m_sessionProvider.End();
                }
                finally
                {
                    ServerHost = null;
                }
            }
        }

        /// <summary>
        /// Publishes a monitoring event for each connection stage. Both normal and error closure
        /// publish ConnectionClosedMonitorEvent, the latter with Exception set.
        /// </summary>
        protected class MainClientLifecycleListener : IClientLifecycleListener
        {
            private readonly IMonitoringEngine m_monitoringEngine;

            public MainClientLifecycleListener(IMonitoringEngine monitoringEngine)
            {
                m_monitoringEngine = monitoringEngine;
            }

            #region Implementation of IClientLifecycleListener

            public void OnConnecting(string serverHost, int serverPort)
            {
                m_monitoringEngine.Publish<ConnectingMonitorEvent>(new ConnectingMonitorEvent { ServerHost = serverHost, ServerPort = serverPort });
            }

            public void OnConnected()
            {
                m_monitoringEngine.Publish<ConnectedMonitorEvent>(new ConnectedMonitorEvent());
            }

            public void OnConnectionClosing()
            {
                m_monitoringEngine.Publish<ConnectionClosingMonitorEvent>(new ConnectionClosingMonitorEvent());
            }

            public void OnConnectionClosed()
            {
                m_monitoringEngine.Publish<ConnectionClosedMonitorEvent>(new ConnectionClosedMonitorEvent());
            }

            public void OnConnectionClosedOnError(Exception error)
            {
                m_monitoringEngine.Publish<ConnectionClosedMonitorEvent>(new ConnectionClosedMonitorEvent { Exception = error });
            }

            #endregion
        }

        /// <summary>
        /// Runs outside MainSessionLocker and leaves the main provider untouched; the returned
        /// session owns its connection and closes it when disposed.
        /// </summary>
        public ISession OpenAnonymousRequest()
        {
            return m_providerFactory.Create().CreateAnonymousSession(RandomEndpoint);
        }
    }
}
