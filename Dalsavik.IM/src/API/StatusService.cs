/*
 * Reports connection status to API users. It reads the protocol version and the server host on
 * demand, asks asynchronously whether the protocol version is accepted, and turns three
 * event-broker topics into its own public events. Each broker-facing method wraps the incoming
 * event argument in a notification and re-raises it with this service as sender.
 */
using System;
using Dalsavik.IM.Engine.EventBroker;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Events;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Core;

namespace Dalsavik.IM.API
{
    internal class StatusService : IStatusService
    {
        private readonly IRequestExecutor m_requestExecutor;
        private readonly IProtocolVersionReader m_versionReader;
        private readonly ISessionStore m_sessionStore;

        public StatusService(IProtocolVersionReader versionReader, IRequestExecutor requestExecutor, ISessionStore sessionStore)
	    {
	        m_versionReader = versionReader;
	        m_requestExecutor = requestExecutor;
	        m_sessionStore = sessionStore;
	    }

        public event EventHandler<NotificationEventArgs<ConnectionLostNotification>> OnConnectionLost;
        public event EventHandler<NotificationEventArgs<DefaultErrorNotification>> OnUnexpectedError;
        public event EventHandler<NotificationEventArgs<DefaultErrorNotification>> OnOutdatedProtocol;

		#region Constants
        /// <summary>
        /// Read through the version reader on every access, not cached.
        /// </summary>
        public String ProtocolVersion
        {
            get { return m_versionReader.ReadVersion(); }
        }

		/// <summary>
		/// Reads the session store's ServerHost at each access.
		/// </summary>
		public String ServerAddress
		{
            get { return m_sessionStore.ServerHost; }
		}
		#endregion

	    #region Methods
        #region API

        /// <summary>
        /// The request takes no arguments, and the BooleanResult in the callback carries the
        /// outcome of the check.
        /// </summary>
        public void CheckProtocolVersion(Action<Model.ExecutionCallback<BooleanResult>> callback)
		{
            m_requestExecutor.DispatchAsync(new CheckProtocolVersionRequest(), callback);
		}
	    #endregion

	    #region Event Broker handlers

        /// <summary>
        /// Invoked for the "ConnectionLost" broker topic. It does nothing when no handler is
        /// attached; otherwise it forwards e.ConnectionLost inside a ConnectionLostNotification.
        /// </summary>
        [SubscribesTo("ConnectionLost")]
		public void ConnectionLost(object sender, ConnectionLostEventArgs e)
		{
		    if (OnConnectionLost != null)
                OnConnectionLost(this, new NotificationEventArgs<ConnectionLostNotification>(new ConnectionLostNotification(e.ConnectionLost)));
		}

        [SubscribesTo("UnexpectedError")]
		public void UnexpectedError(object sender, DefaultErrorEventArgs e)
		{
            if (OnUnexpectedError != null)
                OnUnexpectedError(this, new NotificationEventArgs<DefaultErrorNotification>(new DefaultErrorNotification(e.DefaultError)));
		}

        /// <summary>
        /// UnexpectedError and OutdatedProtocol both receive DefaultErrorEventArgs and build the
        /// same notification type, so subscribers can tell them apart only by which event fired.
        /// </summary>
        [SubscribesTo("OutdatedProtocol")]
		public void OutdatedProtocol(object sender, DefaultErrorEventArgs e)
		{
            if (OnOutdatedProtocol != null)
                OnOutdatedProtocol(this, new NotificationEventArgs<DefaultErrorNotification>(new DefaultErrorNotification(e.DefaultError)));
		}

	    #endregion
	    #endregion
    }
}
