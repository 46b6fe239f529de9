/*
 * Logs the user in and prepares the user session in three steps that must run in order.
 * BeforeHandle first checks through the request executor that the protocol version is still
 * accepted, then puts the device id and presence into the shared session holder. Handle sends the
 * login and a presence update in one session, maps the reply to a LoginResult, and records the
 * session token and server time. It also keeps the user id in a field so AfterHandle can publish
 * an authentication monitor event. Login failures reported by the server are turned into specific
 * exceptions by HandleLoginException, which ends the session whatever the cause.
 */
using System;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.IM.Model.Monitor;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using Dalsavik.IM.Engine.Monitoring;
using AutoMapper;
using Dalsavik.Protobuf.Protocol;
using Google.ProtocolBuffers;
using Dalsavik.IM.Model.Extensions;
using LoginRequest = Dalsavik.IM.Model.Requests.LoginRequest;
using Exception = System.Exception;
using Response = Dalsavik.IM.Engine.Execution.Response;

namespace Dalsavik.IM.Handlers
{
	internal class LoginHandler : RequestHandler<LoginRequest, LoginResult>
	{
		private readonly ISessionStore m_sessionStore;
		private readonly IUserSessionHolder m_sessionHolder;
		private readonly IMonitoringEngine m_monitoringEngine;
		private readonly IMappingEngine m_mappingEngine;
		private readonly IRequestExecutor m_requestExecutor;
		private readonly ITimeService m_timeService;
		/// <summary>
		/// Written by Handle and read by AfterHandle, so it is state shared between calls on the
		/// same instance. Until Handle sets it, it holds its default value.
		/// </summary>
		private Guid m_userId;

		// ReSharper disable once UnusedMember.Global
		public LoginHandler(ISessionStore sessionStore, IUserSessionHolder sessionHolder, IMonitoringEngine monitoringEngine, IMappingEngine mappingEngine, IRequestExecutor requestExecutor, ITimeService timeService)
		{
			m_sessionStore = sessionStore;
			m_sessionHolder = sessionHolder;
			m_monitoringEngine = monitoringEngine;
			m_mappingEngine = mappingEngine;
			m_requestExecutor = requestExecutor;
			m_timeService = timeService;
		}

		public override void BeforeHandle(LoginRequest request)
		{
			// check validity of current version
			BooleanResult version = m_requestExecutor.Dispatch<BooleanResult>(new CheckProtocolVersionRequest());
			// A false result stops the login before any session is opened, and nothing is written
			// to the session holder.
			if (!version.Value)
			{
				throw new OutdatedProtocolException();
			}

			m_sessionHolder.DeviceID = request.DeviceID;
			m_sessionHolder.Presence = request.Presence;
		}

		public override Response Handle(LoginRequest request)
		{
			LoggedInResponse response;
			// Login and the presence update share one session, and the presence update is sent
			// only after the login reply has come back.
			using (ISession session = m_sessionStore.OpenSession())
			{
				response = DoLogin(session, request);

				DoUpdatePresence(session, request.Presence);
			}

			{
				LoginResult loginResult = m_mappingEngine.Map<LoginResult>(response);

				// The reference time is set only when the server sent a timestamp; otherwise the
				// time service keeps its earlier reference.
				if (response.HasServerTimestamp)
				{
					m_timeService.SetReferenceTimestamp(response.ServerTimestamp);
				}

				// The token is stored only after mapping succeeds, so a failed mapping leaves the
				// holder's previous token in place.
				m_sessionHolder.SessionToken = loginResult.SessionToken;
				m_userId = loginResult.UserID;
				return loginResult;
			}
		}

		public override void AfterHandle(LoginRequest request)
		{
			// Publishes the id saved by Handle. If Handle has not run on this instance, the
			// field's default value is published.
			m_monitoringEngine.Publish(new AuthenticatedMonitorEvent { UserId = m_userId });
		}

		protected virtual LoggedInResponse DoLogin(ISession session, LoginRequest request)
		{
			// HandleLoginException is given as the error callback, so the server's login error
			// responses arrive there.
			LoggedInResponse response = session.Request<LoggedInResponse>(Protobuf.Model.RequestBuilder.Login(request.Login, request.Password, request.DeviceID), DalsavikResponse.LoggedInResponse, HandleLoginException);
			return response;
		}

		protected virtual void DoUpdatePresence(ISession session, PresenceType presence)
		{
			// This does not throw an exception, even if it failed. We do not want to broke the login because we fail to update our presence
			try
			{
				// The request converts the presence through ToPresenceStatus. The empty catch
				// swallows any exception, so a failed update cannot make the login fail.
				session.Request(Protobuf.Model.RequestBuilder.UpdatePresence(presence.ToPresenceStatus()));
			}
			catch { }
		}

		/// <summary>
		/// Maps a login failure cause to an exception. The three token and device causes all give
		/// InvalidTokenException carrying the cause name. Any cause not listed gives
		/// TechnicalException with its name, so a new cause still produces an error.
		/// </summary>
		public static IMException LoginError(LoginFailedError.Types.LoginFailedCause error)
		{
			switch (error)
			{
				case LoginFailedError.Types.LoginFailedCause.AUTHENTICATION_FAILED: return new AuthenticationFailedException();
				case LoginFailedError.Types.LoginFailedCause.BAD_PROTOCOL_VERSION: return new OutdatedProtocolException();
				case LoginFailedError.Types.LoginFailedCause.NOT_ACTIVATED_ACCOUNT: return new AccountNotActivatedException();
				case LoginFailedError.Types.LoginFailedCause.USER_ALREADY_LOGGED: return new AlreadyConnectedException();
				case LoginFailedError.Types.LoginFailedCause.INVALID_TOKEN:
				case LoginFailedError.Types.LoginFailedCause.INVALID_DEVICE:
				case LoginFailedError.Types.LoginFailedCause.EXPIRED_TOKEN:
					return new InvalidTokenException(error.ToString());
				case LoginFailedError.Types.LoginFailedCause.TIMEOUT: return new TimeOutException();
				default:
					return new TechnicalException(error.ToString());
			}
		}

		protected virtual IMException HandleLoginException(ErrorResponse response)
		{
			try
			{
				// Reading the extension or mapping the cause can throw. Any such exception becomes
				// ConnectionFailedException.
				LoginFailedError error = response.GetExtension(DalsavikResponse.LoginFailedError);
				return LoginError(error.Cause);
			}
			catch (Exception)
			{
				return new ConnectionFailedException();
			}
			finally
			{
				// The finally block runs on both the normal return and the catch path, so the
				// session is ended after every login error.
				m_sessionStore.EndSession();
			}
		}
	}
}
