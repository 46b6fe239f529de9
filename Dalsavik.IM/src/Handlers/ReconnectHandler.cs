/*
 * Restores a logged-in session by having the reconnection policy repeatedly dispatch a token
 * login. The login is built from the session token, device ID and presence kept in the user
 * session holder, and the policy's result is returned as the login result.
 */
using log4net;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services;

namespace Dalsavik.IM.Handlers
{
	///<summary>
	/// Handler on reconnect
	///</summary>
	internal class ReconnectHandler : RequestHandler<ReconnectRequest, LoginResult>
	{
		private static readonly ILog Logger = LogManager.GetLogger(typeof(ReconnectHandler));
		// ReSharper disable FieldCanBeMadeReadOnly.Local
		private readonly IUserSessionHolder m_userSessionHolder;
		private readonly IRequestExecutor m_requestExecutor;
		private readonly IReconnectionPolicy m_reconnectionPolicy;
		// ReSharper restore FieldCanBeMadeReadOnly.Local

		public ReconnectHandler(IUserSessionHolder userSessionHolder, IRequestExecutor requestExecutor, IReconnectionPolicy reconnectionPolicy)
		{
			m_userSessionHolder = userSessionHolder;
			m_requestExecutor = requestExecutor;
			m_reconnectionPolicy = reconnectionPolicy;
		}

		/// <summary>
		/// The policy's return value becomes the response. When the policy stops retrying, the
		/// failure callback throws a ConnectionFailedException that names the attempt count.
		/// </summary>
		public override Response Handle(ReconnectRequest request)
		{
			//Reconnect
			return m_reconnectionPolicy.Reconnect(DoReconnect, (nbAttempts) => { throw new ConnectionFailedException(string.Format("Unable to reconnect after: {0} attempt(s)", nbAttempts)); });
		}

		/// <summary>
		/// Each attempt reads the holder again and builds a fresh LoginWithTokenRequest. It relies
		/// on an earlier login having stored the token, device ID and presence.
		/// </summary>
		protected virtual LoginResult DoReconnect()
		{
			Logger.Info("DoReconnect");
			return m_requestExecutor.Dispatch<LoginResult>(new LoginWithTokenRequest { SessionToken = m_userSessionHolder.SessionToken, DeviceID = m_userSessionHolder.DeviceID, Presence = m_userSessionHolder.Presence });
		}

	}
}
