/*
 * Turns each session operation into a request object and hands it to the shared request executor,
 * which reports the outcome through the caller's callback. The login overloads without a presence
 * argument forward to the overloads that take one, passing AVAILABLE, so each kind of login builds
 * its request in one place. Disconnect is the only method that dispatches synchronously, and it
 * always calls its callback itself.
 */
using System;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services;

namespace Dalsavik.IM.API
{
    /// <summary>
    /// Facade managing users sessions
    /// </summary>
    internal class AuthenticationService : IAuthenticationService
    {
        /// <summary>
        /// Every method forwards its request to this executor, and the class keeps no session state
        /// of its own.
        /// </summary>
        private readonly IRequestExecutor m_executor;

        public AuthenticationService(IRequestExecutor executor)
        {
            m_executor = executor;
        }

        public void Login(string username, byte[] password, String deviceID, Action<ExecutionCallback<LoginResult>> callback)
        {        
            // Defaults presence to AVAILABLE; for example, Login("user", pwd, "dev1", cb)
            // dispatches a LoginRequest with Presence = AVAILABLE.
            Login(username, password, deviceID, PresenceType.AVAILABLE, callback);
        }

        public event EventHandler<NotificationEventArgs<ExternalAuthenticationRequiredNotification>> OnExternalLoginRequired;

        public void Login(string username, byte[] password, String deviceID, PresenceType presence, Action<ExecutionCallback<LoginResult>> callback)
        {
            var request = new LoginRequest { Login = username, Password = password, DeviceID = deviceID, Presence = presence };
            m_executor.DispatchAsync(request, callback);
        }

        public void Login(Guid sessionToken, String deviceID, PresenceType presence, Action<ExecutionCallback<LoginResult>> callback)
        {
            // Token-based login: the session token takes the place of a username and password, and
            // device and presence are carried over the same way.
            var request = new LoginWithTokenRequest { SessionToken = sessionToken, DeviceID = deviceID, Presence = presence };
            m_executor.DispatchAsync(request, callback);
        }

        public void Login(Guid sessionToken, String deviceID, Action<ExecutionCallback<LoginResult>> callback)
        {
            // Same AVAILABLE default as the password overload, routed to the token-based request.
            Login(sessionToken, deviceID, PresenceType.AVAILABLE, callback);
        }


        public void ExternalLogin(ExternalNetworkType network, String deviceID, PresenceType presence, Action<ExecutionCallback<LoginResult>> callback)
        {
            // The network enum is converted with ToExternalNetwork before sending, and no
            // credentials go into this request.
            var request = new ExternalLoginRequest { DeviceID = deviceID, Presence = presence, ExternalNetwork = network.ToExternalNetwork()};
            m_executor.DispatchAsync(request, callback);
        }

        /// <summary>
        /// From connected to disconnected
        /// </summary>
        public void Logout(Action<ExecutionCallback> callback)
        {
            m_executor.DispatchAsync(new LogoutRequest(), callback);
        }

        /// <summary>
        /// From connected to disconnected
        /// </summary>
        public void DisconnectAsync(Action<ExecutionCallback> callback)
        {
            m_executor.DispatchAsync(new DisconnectRequest(), callback);
        }

        /// <summary>
        /// Execute inpath and returns when executed
        /// </summary>
        public void Disconnect(Action<ExecutionCallback> callback)
        {
            try
            {
                // Dispatch runs on the caller's thread and returns only after the request is
                // executed, unlike DisconnectAsync.
                m_executor.Dispatch(new DisconnectRequest());
            }
            catch
            {
            }
            finally
            {
                // Runs whether Dispatch returned or threw, and the empty catch swallows any
                // exception, so the callback always receives a fresh ExecutionCallback and cannot
                // tell failure from success.
                callback(new ExecutionCallback());
            }
        }

        public void KillConnection(Action<ExecutionCallback> callback)
        {
            // Sent as its own KillConnectionRequest, separate from the logout and disconnect
            // requests.
            m_executor.DispatchAsync(new KillConnectionRequest(), callback);
        }
    }
}
