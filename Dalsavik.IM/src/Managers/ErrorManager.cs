/*
 * Turns protocol and connection failures into published error events. An error push flagged as a
 * bad protocol version ends the session, then raises OnOutdatedProtocol with a mapped
 * DefaultError. m_connected is set on authentication and cleared on close. On close, an
 * IOException raises OnConnectionLost and an OutdatedProtocolException raises OnOutdatedProtocol,
 * but only after authentication; any other error publishes nothing.
 */
using System;
using log4net;
using AutoMapper;
using Dalsavik.IM.Engine.EventBroker;
using Dalsavik.IM.Model.Domain.Error;
using Dalsavik.IM.Model.Events;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.IM.Model.Monitor;
using Dalsavik.IM.Services.Session;
using Dalsavik.IM.Services.Support;
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using System.IO;
using Exception = System.Exception;

namespace Dalsavik.IM.Managers
{
    internal class ErrorManager : ClientLifecycleMonitorSupport, IPushHandler<ErrorPushUp>
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ErrorManager));

        [Publishes("OutdatedProtocol")]
        public event EventHandler<DefaultErrorEventArgs> OnOutdatedProtocol;

        [Publishes("ConnectionLost")]
        public event EventHandler<ConnectionLostEventArgs> OnConnectionLost;

        private readonly IMappingEngine m_mappingEngine;
        private readonly ISessionStore m_sessionStore;

        /// <summary>
        /// True from OnAuthenticated until the next OnClosed. It gates the close-time
        /// notifications.
        /// </summary>
        private bool m_connected;

        public ErrorManager(IMappingEngine mappingEngine, ISessionStore sessionStore, IPushAggregator aggregator)
        {
            m_mappingEngine = mappingEngine;
            m_sessionStore = sessionStore;

            aggregator.Subscribe(this);
        }
        #region IPushHandler

        /// <summary>
        /// handle push error
        /// </summary>
        public void Handle(ErrorPushUp push)
        {
            // Only the bad-protocol-version extension is handled. Every other error push is
            // ignored.
            if (push.HasExtension(DalsavikPushUp.BadProtocolVersionErrorPushUp))
            {
                Logger.Warn("Outdated protocol version detected. Closing connection.");
                // The session is ended before the event is raised, so subscribers already see it
                // closed.
                m_sessionStore.EndSession();

                // A fresh OutdatedProtocolException is built only to map it into the same
                // DefaultError shape used on the close path.
                DefaultError error = m_mappingEngine.Map<DefaultError>(new OutdatedProtocolException());

                EventHandler<DefaultErrorEventArgs> handler = OnOutdatedProtocol;
                if (handler != null)
                {
                    handler(this, new DefaultErrorEventArgs { DefaultError = error });
                }
            }
        }
        #endregion

        protected override void OnAuthenticated(Guid userId)
        {
            m_connected = true;
        }

        protected override void OnClosed(Exception error)
        {
            // A close with no prior authentication, such as a failed connect, publishes nothing
            // and leaves the flag false.
            if (!m_connected)
            {
                return;
            }

            // The is test also matches subclasses of IOException.
            if (error is IOException)
            {
                ConnectionLost connectionlost = m_mappingEngine.Map<ConnectionLost>(error);

                EventHandler<ConnectionLostEventArgs> handler = OnConnectionLost;
                if (handler != null)
                {
                    handler(this, new ConnectionLostEventArgs { ConnectionLost = connectionlost });
                }
            }
            else if (error is OutdatedProtocolException)
            {
                DefaultError error_code = m_mappingEngine.Map<DefaultError>(error);

                EventHandler<DefaultErrorEventArgs> handler = OnOutdatedProtocol;
                if (handler != null)
                {
                    handler(this, new DefaultErrorEventArgs { DefaultError = error_code });
                }
            }

            // Resetting the flag keeps a later close silent until a new authentication happens.
            m_connected = false;
        }
    }
}
