/*
 * Logs a user in with an existing session token. BeforeHandle dispatches a protocol version check,
 * throws OutdatedProtocolException when it fails, and otherwise stores the token, device id and
 * presence in the session holder. Handle logs in and updates the presence over one session, maps
 * the reply to LoginResult, adopts the server time if sent, and replaces the held token with the
 * one in the result. AfterHandle publishes an authenticated event for the user id that Handle
 * saved in m_userId, so it must follow Handle on the same instance.
 */
using System;
using AutoMapper;
using Google.ProtocolBuffers;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.IM.Model.Monitor;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using LoginWithTokenRequest = Dalsavik.IM.Model.Requests.LoginWithTokenRequest;
using Response = Dalsavik.IM.Engine.Execution.Response;

namespace Dalsavik.IM.Handlers
{
    internal class LoginWithTokenHandler : RequestHandler<LoginWithTokenRequest, LoginResult>
    {
        #region Members
        private readonly ISessionStore m_sessionStore;
        private readonly IUserSessionHolder m_sessionHolder;
        private readonly IMonitoringEngine m_monitoringEngine;
        private readonly IMappingEngine m_mappingEngine;
        private readonly IRequestExecutor m_requestExecutor;
        /// <summary>
        /// Carries the logged-in user's id from Handle to AfterHandle.
        /// </summary>
        private Guid m_userId;
        private readonly ITimeService m_timeService;

        #endregion

        public LoginWithTokenHandler(ISessionStore sessionStore, IUserSessionHolder sessionHolder, IMonitoringEngine monitoringEngine, IMappingEngine mappingEngine, IRequestExecutor requestExecutor, ITimeService timeService)
        {
            m_sessionStore = sessionStore;
            m_sessionHolder = sessionHolder;
            m_monitoringEngine = monitoringEngine;
            m_mappingEngine = mappingEngine;
            m_requestExecutor = requestExecutor;
            m_timeService = timeService;
        }
        
        public override void BeforeHandle(LoginWithTokenRequest request)
        {
            var result = m_requestExecutor.Dispatch<BooleanResult>(new CheckProtocolVersionRequest());

            if (!result.Value)
            {
                // The holder is written only after the version check passes, so an outdated
                // protocol leaves the stored token, device id and presence untouched.
                throw new OutdatedProtocolException();
            }

            // save infos into the sessionHolder
            m_sessionHolder.SessionToken = request.SessionToken;
            m_sessionHolder.DeviceID = request.DeviceID;
            m_sessionHolder.Presence = request.Presence;
        }

        public override Response Handle(LoginWithTokenRequest request)
        {
            LoggedInResponse loginResponse;

            using (ISession session = m_sessionStore.OpenSession())
            {
                loginResponse = DoLogin(session, request);
                // Presence is sent on the same session right after the login; DoUpdatePresence
                // swallows its failures, so they cannot fail the login.
                DoUpdatePresence(session, request.Presence);
            }

            var response = m_mappingEngine.Map<LoginResult>(loginResponse);

            // Without a server timestamp the time service is not given a new reference.
            if (loginResponse.HasServerTimestamp)
            {
                m_timeService.SetReferenceTimestamp(loginResponse.ServerTimestamp);
            }

            // The token from the login result overwrites the one stored in BeforeHandle.
            m_sessionHolder.SessionToken = response.SessionToken;
            m_userId = response.UserID;

            return response;
        }

        public override void AfterHandle(LoginWithTokenRequest request)
        {
            // publish authenticated
            m_monitoringEngine.Publish(new AuthenticatedMonitorEvent
                                              {
                                                  UserId = m_userId
                                              });
        }

        private static ByteString FromGuid(Guid guid)
        {
            // Guid.ToByteArray yields 16 bytes, which are copied into the ByteString sent as the
            // session token.
            return ByteString.CopyFrom(guid.ToByteArray());
        }

        protected virtual LoggedInResponse DoLogin(ISession session, LoginWithTokenRequest request)
        {
            // HandleLoginException is handed to Request and turns an error reply into the
            // IMException to raise.
            LoggedInResponse loginResponse = session.Request<LoggedInResponse>(
                RequestBuilder.LoginWithToken(FromGuid(request.SessionToken), request.DeviceID),
                DalsavikResponse.LoggedInResponse,
                HandleLoginException);
            return loginResponse;
        }

        protected virtual void DoUpdatePresence(ISession session, PresenceType presence)
        {
            try
            {
                session.Request(RequestBuilder.UpdatePresence(presence.ToPresenceStatus()));
            }
            catch
            {
                // ignore
            }
        }

        /// <summary>
        /// Reads the LoginFailedError extension and lets LoginHandler.LoginError choose the
        /// exception from its cause. If reading or mapping throws, a ConnectionFailedException is
        /// returned instead.
        /// </summary>
        protected virtual IMException HandleLoginException(ErrorResponse response)
        {
            try
            {
                var error = response.GetExtension(DalsavikResponse.LoginFailedError);
                return LoginHandler.LoginError(error.Cause);
            }
            catch
            {
                return new ConnectionFailedException();
            }
            finally
            {
                // Runs on both paths, so every login error also ends the session in the store.
                m_sessionStore.EndSession();
            }
        }
    }

}
