/*
 * Logs the user out by sending a logout request in its own session, then ends the session in the
 * store. EndSession runs only after DoLogout returns. If the request throws, that exception
 * propagates first.
 */
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Protocol;
using LogoutRequest = Dalsavik.IM.Model.Requests.LogoutRequest;

namespace Dalsavik.IM.Handlers
{
	internal class LogoutHandler : OneWayRequestHandler<LogoutRequest>
	{
		private readonly ISessionStore m_sessionStore;

		// ReSharper disable once UnusedMember.Global
		public LogoutHandler(ISessionStore sessionStore)
		{
			m_sessionStore = sessionStore;
		}

		public override void Handle(LogoutRequest request)
		{
			DoLogout();
			m_sessionStore.EndSession();
		}

		protected virtual void DoLogout()
		{
			// A new session is opened just to send the logout, and it is disposed before
			// EndSession is called.
			using (ISession session = m_sessionStore.OpenSession())
			{
				session.Request(Protobuf.Model.RequestBuilder.Logout());
			}
		}

	}
}
