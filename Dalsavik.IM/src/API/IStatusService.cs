/*
 * Declares connection status: two read-only strings for the protocol version and server address, a
 * protocol check, and three events.
 */
using System;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Results;

namespace Dalsavik.IM.API
{
    /// <summary>
    /// Protocol and server details, and the connection errors.
    /// </summary>
    public interface IStatusService
    {
        event EventHandler<NotificationEventArgs<ConnectionLostNotification>> OnConnectionLost;
        event EventHandler<NotificationEventArgs<DefaultErrorNotification>> OnUnexpectedError;
        /// <summary>
        /// Outdated-protocol and unexpected errors share DefaultErrorNotification, while a lost
        /// connection has its own notification type.
        /// </summary>
        event EventHandler<NotificationEventArgs<DefaultErrorNotification>> OnOutdatedProtocol;

        String ProtocolVersion { get; }

        String ServerAddress { get; }

        /// <summary>
        /// Reports the check as a BooleanResult.
        /// </summary>
        void CheckProtocolVersion(Action<ExecutionCallback<BooleanResult>> callback);
    }
}
