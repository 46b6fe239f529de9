/*
 * Owns one long-lived protobuf client and hands out sessions that share it, plus separate clients
 * for anonymous sessions. Init connects the shared client and subscribes to its close events. End
 * only asks the client to disconnect; the actual teardown happens when the client raises a close
 * event, which unsubscribes, destroys the client and clears the field before the lifecycle
 * listener is notified. Bound, meaning a client exists and reports itself connected, gates Init,
 * CreateSession and End. Connection settings for every client come from the environment.
 */
using System;
using System.Net;
using log4net;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Factories;
using Dalsavik.Protobuf.Model.Events;
using ConnectionConfiguration = Dalsavik.Protobuf.Core.ConnectionConfiguration;

namespace Dalsavik.IM.Services.Session
{
    internal class SessionProvider : ISessionProvider
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(SessionProvider));

        private readonly IProtobufClientFactory m_clientFactory;
        private readonly IRequestGrabberFactory m_grabberFactory;
        private readonly IEnvironment m_environment;

        /// <summary>
        /// Shared by every session CreateSession returns; set by Init and cleared by DestroyClient.
        /// </summary>
        private IProtobufClient m_client;
        private IClientLifecycleListener m_lifecycleListener;

        public SessionProvider(IProtobufClientFactory clientFactory, IRequestGrabberFactory grabberFactory, IEnvironment environment)
        {
            m_clientFactory = clientFactory;
            m_grabberFactory = grabberFactory;
            m_environment = environment;
        }

        #region Implementation of ISessionProvider

        public bool Bound
        {
            get { return m_client != null && m_client.Connected; }
        }

        public void Init(IPEndPoint endPoint, IClientLifecycleListener lifecycleListener)
        {
            if (lifecycleListener == null)
                throw new ArgumentNullException("lifecycleListener");

            // Calling Init while already connected keeps the existing client and listener, and the
            // new listener is dropped.
            if (Bound)
                return;

            m_lifecycleListener = lifecycleListener;
            m_lifecycleListener.OnConnecting(endPoint.Address.ToString(), endPoint.Port);
            m_client = CreateClient(endPoint);

            // OnConnected is reached only when CreateClient did not throw; after a failed connect
            // only OnConnecting has been reported.
            m_lifecycleListener.OnConnected();
            m_client.OnConnectionClosed += OnClientClosed;
            m_client.OnConnectionClosedOnError += OnClientClosedOnError;
        }

        public Session CreateSession()
        {
            if (!Bound)
                throw new NetworkSessionException("Unable to create session while client is not connected");

            // Each session gets its own request grabber but the same client.
            return new Session(m_client, m_grabberFactory.Create(m_client));
        }

        /// <summary>
        /// The client created here is not stored in m_client, so it does not affect Bound.
        /// Disposing the returned session is what disconnects and destroys it.
        /// </summary>
        public AutoCloseableSession CreateAnonymousSession(IPEndPoint server)
        {
            var client = CreateClient(server);
            
            return new AutoCloseableSession(m_clientFactory, client, m_grabberFactory.Create(client));
        }


        /// <summary>
        /// Does not clear m_client; Bound stays true until the client raises one of its close
        /// events.
        /// </summary>
        public void End()
        {
            if (!Bound)
                return;

            m_lifecycleListener.OnConnectionClosing();
            m_client.Disconnect();
        }

        #endregion

        protected virtual void OnClientClosed(object sender, EventArgs e)
        {
            DestroyClient();
            m_lifecycleListener.OnConnectionClosed();
        }

        protected virtual void OnClientClosedOnError(object sender, ErrorEventArgs e)
        {
            DestroyClient();
            m_lifecycleListener.OnConnectionClosedOnError(e.Exception);
        }

        /// <summary>
        /// Any connect failure is logged and rethrown as ConnectionFailedException, with the
        /// original as the inner exception.
        /// </summary>
        protected virtual IProtobufClient CreateClient(IPEndPoint endpoint)
        {
            var client = m_clientFactory.Create();

            try
            {
                client.Connect(new ConnectionConfiguration
                                   {
                                       Host = endpoint.Address.ToString(),
                                       Port = endpoint.Port,
                                       ConnectionTimeout = m_environment.ConnectionTimeout,
                                       KeepAliveInterval = m_environment.KeepAliveInterval,
                                       Proxy = m_environment.Proxy
                                   });
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Unable to connect on host: {0}. Cause: {1}", endpoint, ex);
                throw new ConnectionFailedException(ex.Message, ex);
            }

            return client;
        }

        protected virtual void DestroyClient()
        {
            // Handlers are detached first so the client being destroyed cannot call back into this
            // provider.
            m_client.OnConnectionClosed -= OnClientClosed;
            m_client.OnConnectionClosedOnError -= OnClientClosedOnError;

            try
            {
                m_clientFactory.Destroy(m_client);
                
            }
            catch (ObjectDisposedException)
            {
                //NOOP
            }
            finally 
            {
                // Cleared even when Destroy throws, so Bound becomes false and a later Init can
                // connect a new client.
                m_client = null;
            }
           
        }
    }
}
