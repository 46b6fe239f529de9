/*
 * Declares sign-in and connection teardown as callback-based methods. An event is raised with an
 * ExternalAuthenticationRequiredNotification.
 */
using System;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Results;

namespace Dalsavik.IM.API
{
    /// <summary>
    /// Login, logout and connection handling; results arrive through the callbacks.
    /// </summary>
    public interface IAuthenticationService
    {
        event EventHandler<NotificationEventArgs<ExternalAuthenticationRequiredNotification>> OnExternalLoginRequired;

        /// <summary>
        /// The four Login overloads pair either credentials (a username and a byte-array password)
        /// or a Guid session token with a device ID. Two of them also take a starting PresenceType.
        /// </summary>
        void Login(string username, byte[] password, String deviceID, Action<ExecutionCallback<LoginResult>> callback);

        void Login(string username, byte[] password, String deviceID, PresenceType presence, Action<ExecutionCallback<LoginResult>> callback);

        void Login(Guid sessionToken, String deviceID, PresenceType presence, Action<ExecutionCallback<LoginResult>> callback);

        void Login(Guid sessionToken, String deviceID, Action<ExecutionCallback<LoginResult>> callback);

        /// <summary>
        /// ExternalLogin names a network type in place of credentials, and still takes a device ID
        /// and a presence.
        /// </summary>
        void ExternalLogin(ExternalNetworkType network, String deviceID, PresenceType presence, Action<ExecutionCallback<LoginResult>> callback);

        void Logout(Action<ExecutionCallback> callback);

        /// <summary>
        /// Disconnect, DisconnectAsync and KillConnection share one signature, so callers can tell
        /// them apart only by name.
        /// </summary>
        void DisconnectAsync(Action<ExecutionCallback> callback);

        void Disconnect(Action<ExecutionCallback> callback);

        void KillConnection(Action<ExecutionCallback> callback);
    }
}
