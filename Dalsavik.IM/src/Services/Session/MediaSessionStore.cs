/*
 * Keeps one connected session provider per conference id so that several sessions can be opened
 * over the same media connection. RegisterMediaSession connects a provider and stores it,
 * OpenMediaSession looks it up to create sessions, and EndMediaSession disconnects and forgets it.
 * The dictionary is the shared state and is locked only around lookups and updates, never while
 * connecting or disconnecting. Each registered provider carries a listener that logs its
 * connection lifecycle and publishes closing and closed events, tagged with the conference id, to
 * the monitoring engine. Anonymous media sessions bypass the dictionary entirely.
 */
using Pelmevel.DotNETKit.Network;
using log4net;
using System;
using System.Collections.Generic;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.IM.Model.Monitor;

namespace Dalsavik.IM.Services.Session
{
    class MediaSessionStore : IMediaSessionStore
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(MediaSessionStore));
        
        private readonly ISessionProviderFactory m_providerFactory;
        private readonly IMonitoringEngine m_monitoringEngine;
        /// <summary>
        /// Keyed by conference id; an entry is added only after its provider's Init has returned.
        /// </summary>
        private readonly Dictionary<Guid, ISessionProvider> m_mediaSessions;

		public MediaSessionStore(ISessionProviderFactory providerFactory, IMonitoringEngine monitoringEngine)
        {
            m_providerFactory = providerFactory;
			m_monitoringEngine = monitoringEngine;
            m_mediaSessions = new Dictionary<Guid, ISessionProvider>();
        }

        /// <summary>
        /// Registering an id already present returns without connecting again, though the endpoint
        /// is still resolved first.
        /// </summary>
        public void RegisterMediaSession(string host, int port, Guid id)
        {
            Logger.InfoFormat("Registering media session on host: {0}:{1} for confId {2}", host, port, id.ToString());
			var endpoint = IPHelper.ResolveEndpoint(host, port);
            var lifecycleListener = new MediaClientLifecycleListener(m_monitoringEngine, id);

            ISessionProvider provider;
            lock (m_mediaSessions)
            {
				if (m_mediaSessions.TryGetValue(id, out provider))
                    return;
            }

            // Connecting happens outside the lock so a slow connection does not block other
            // lookups. If Init throws, nothing is stored and the id stays unregistered.
            provider = m_providerFactory.Create();
			provider.Init(endpoint, lifecycleListener);

            lock (m_mediaSessions)
            {
                m_mediaSessions.Add(id, provider);
            }
        }

        public ISession OpenMediaSession(Guid id)
        {
            ISessionProvider provider;
            lock (m_mediaSessions)
            {
                // An unknown id fails with NetworkSessionException; a known provider whose
                // connection has dropped throws from CreateSession instead.
                if (!m_mediaSessions.TryGetValue(id, out provider))
                    throw new NetworkSessionException(string.Format("No media session openened for id: '{0}'", id));
            }

            return provider.CreateSession();
        }

        /// <summary>
        /// An unknown id is ignored. The provider is asked to disconnect before its entry is
        /// removed, so a concurrent OpenMediaSession can still find it while it is closing.
        /// </summary>
        public void EndMediaSession(Guid id)
        {
			Logger.InfoFormat("Ending media session for confId {0}", id.ToString());
			ISessionProvider provider;
            
			lock (m_mediaSessions)
            {
                if (!m_mediaSessions.TryGetValue(id, out provider))
                    return;
            }

            provider.End();
            lock (m_mediaSessions)
            {
                m_mediaSessions.Remove(id);
            }
        }

        /// <summary>
        /// Uses a fresh provider per call and registers nothing; the returned session owns its own
        /// connection.
        /// </summary>
        public ISession OpenAnonymousMediaSession(string host, int port)
        {
			var endpoint = IPHelper.ResolveEndpoint(host, port);
			
            return m_providerFactory.Create().CreateAnonymousSession(endpoint);
        }

        /// <summary>
        /// Bridges a media provider's connection events to logging and to monitoring events
        /// carrying the conference id; connecting and connected are only logged.
        /// </summary>
        protected class MediaClientLifecycleListener : IClientLifecycleListener
        {
            private readonly IMonitoringEngine m_monitoringEngine;
            private readonly Guid m_conferenceId;

            public MediaClientLifecycleListener(IMonitoringEngine monitoringEngine, Guid conferenceId)
            {
                m_monitoringEngine = monitoringEngine;
				m_conferenceId = conferenceId;
            }

            #region Implementation of IClientLifecycleListener

            public void OnConnecting(string serverHost, int serverPort)
            {
                Logger.InfoFormat("OnConnecting media session on host: {0}:{1} for confId {2}", serverHost, serverPort, m_conferenceId.ToString());
            }

            public void OnConnected()
            {
                Logger.InfoFormat("OnConnected media session for confId {0}", m_conferenceId.ToString());
            }

            public void OnConnectionClosing()
            {
                Logger.InfoFormat("OnConnectionClosing media session for confId {0}", m_conferenceId.ToString());
                m_monitoringEngine.Publish<MediaConnectionClosingMonitorEvent>(new MediaConnectionClosingMonitorEvent(m_conferenceId));
            }

            public void OnConnectionClosed()
            {
                Logger.InfoFormat("OnConnectionClosed media session for confId {0}", m_conferenceId.ToString());
                m_monitoringEngine.Publish<MediaConnectionClosedMonitorEvent>(new MediaConnectionClosedMonitorEvent(m_conferenceId));
            }

            public void OnConnectionClosedOnError(Exception error)
            {
                Logger.InfoFormat("OnConnectionClosedOnError media session for confId {0}", m_conferenceId.ToString());
                // An error closure publishes the same event type as a normal closure,
                // distinguished only by its Exception being set.
                m_monitoringEngine.Publish<MediaConnectionClosedMonitorEvent>(new MediaConnectionClosedMonitorEvent(m_conferenceId) { Exception = error });
            }

            #endregion
        }

    }
}
