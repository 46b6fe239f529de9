/*
 * Performs a login through an external network in three stages. BeforeHandle checks the protocol
 * version and stores the device ID and presence in the shared user session holder. Handle sends
 * the login over a freshly opened session, pushes the stored presence, maps the reply to a
 * LoginResult, and records the session token and server time. AfterHandle publishes an
 * authenticated event. Handle reads the presence that BeforeHandle stored, and AfterHandle reads
 * the user ID that Handle kept in a field, so the three must run on the same instance and in that
 * order.
 */
using System;
using AutoMapper;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.IM.Model.Monitor;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using PresenceType = Dalsavik.IM.Model.Domain.PresenceType;
using ExternalLoginRequest = Dalsavik.IM.Model.Requests.ExternalLoginRequest;
using Response = Dalsavik.IM.Engine.Execution.Response;

namespace Dalsavik.IM.Handlers
{
	///<summary>
	/// Handler on Login
	///</summary>
	internal class ExternalLoginHandler : RequestHandler<ExternalLoginRequest, LoginResult>
	{
		// ReSharper disable FieldCanBeMadeReadOnly.Local
		private readonly ISessionStore m_sessionStore;
		private readonly IUserSessionHolder m_sessionHolder;

		private readonly IMonitoringEngine m_monitoringEngine;
		private readonly IMappingEngine m_mappingEngine;
		private readonly IRequestExecutor m_requestExecutor;
		private readonly ITimeService m_timeService;
		// ReSharper restore FieldCanBeMadeReadOnly.Local

		private Guid m_userId;


		public ExternalLoginHandler(ISessionStore sessionStore, IUserSessionHolder sessionHolder, IMappingEngine mappingEngine, IRequestExecutor requestExecutor, IMonitoringEngine monitoringEngine, ITimeService timeService, IPushAggregator pushAggregator)
		{
			m_sessionStore = sessionStore;
			m_sessionHolder = sessionHolder;
			m_mappingEngine = mappingEngine;
			m_requestExecutor = requestExecutor;
			m_timeService = timeService;
			m_monitoringEngine = monitoringEngine;
		}

		public override void BeforeHandle(ExternalLoginRequest request)
		{
			// The protocol check is dispatched as a separate request through the executor. A false
			// answer aborts the login before any session is opened or anything is stored.
			var response = m_requestExecutor.Dispatch<BooleanResult>(new CheckProtocolVersionRequest());
			if (!response.Value)
			{
				throw new OutdatedProtocolException();
			}
			//Saving infos in session
			m_sessionHolder.DeviceID = request.DeviceID;
			// Handle reads this presence back from the holder, so it must be set here before
			// Handle runs.
			m_sessionHolder.Presence = request.Presence;
		}

		public override Response Handle(ExternalLoginRequest request)
		{
			//Dispatching the login request
			LoggedInResponse response;
			// The session is disposed when the block ends, after both the login and the presence
			// update, or as soon as either throws.
			using (var session = m_sessionStore.OpenSession())
			{
				response = DoExternalLogin(session, request);
				// The presence update is sent only after the login returned; if the login throws,
				// no presence update is sent.
				DoUpdatePresence(session, m_sessionHolder.Presence);
			}

			var result = m_mappingEngine.Map<LoginResult>(response);

			// The server timestamp is optional in the reply; when it is absent, the time service
			// keeps its current reference.
			if (response.HasServerTimestamp)
			{
				m_timeService.SetReferenceTimestamp(response.ServerTimestamp);
			}

			// ReconnectHandler later reads this token from the holder to log in again without
			// credentials.
			m_sessionHolder.SessionToken = result.SessionToken;
			// This value is kept for AfterHandle, which only receives the request and not the
			// result.
			m_userId = result.UserID;

			return result;
		}

		public override void AfterHandle(ExternalLoginRequest request)
		{
			m_monitoringEngine.Publish(new AuthenticatedMonitorEvent
			                             {
			                             	UserId = m_userId
			                             });
		}

		/// <summary>
		/// Any exception from the presence update is swallowed, so a login that already succeeded
		/// still returns its result.
		/// </summary>
		protected virtual void DoUpdatePresence(ISession session, PresenceType presence)
		{
			try
			{
				session.Request(RequestBuilder.UpdatePresence(presence.ToPresenceStatus()));
			}
			catch
			{
			}
		}

		/// <summary>
		/// This method is passed to session.Request as the error callback for a failed login. It
		/// reads the login-failed extension and maps its cause through LoginHandler.LoginError; if
		/// reading fails, it returns a ConnectionFailedException instead. In every case the finally
		/// block ends the stored session.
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
				m_sessionStore.EndSession();
			}
		}

		protected virtual LoggedInResponse DoExternalLogin(ISession session, ExternalLoginRequest request)
		{
			// The login waits at most the external-request reply timeout from the protobuf
			// settings, and it expects the reply as the LoggedInResponse extension.
			var response = session.Request<LoggedInResponse>(RequestBuilder.ExternalLogin(request.ExternalNetwork, request.DeviceID), DalsavikResponse.LoggedInResponse, Dalsavik.Protobuf.Properties.Settings.Default.ExternalRequestReplyTimeout, HandleLoginException);
			return response;
		}

	}
}
