/*
 * Asks the server to resend the account activation mail to a given e-mail address.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;

namespace Dalsavik.IM.Handlers
{
	/// <summary>
	/// Handler on resend activation mail.
	/// </summary>
	internal class ResendActivationMailHandler : OneWayRequestHandler<ResendActivationMailRequest>
	{
		// ReSharper disable FieldCanBeMadeReadOnly.Local
		private readonly ISessionStore m_sessionStore;
		// ReSharper restore FieldCanBeMadeReadOnly.Local

		public ResendActivationMailHandler(ISessionStore sessionStore)
		{
			m_sessionStore = sessionStore;
		}

		public override void Handle(ResendActivationMailRequest request)
		{
			// The session comes from OpenAnonymousRequest rather than OpenSession, unlike the
			// handlers for logged-in operations such as removing a contact. It is still disposed
			// after the call.
			using (ISession session = m_sessionStore.OpenAnonymousRequest())
			{
				DoSend(session, request);
			}
		}

		protected virtual void DoSend(ISession session, ResendActivationMailRequest request)
		{
			session.Request(RequestBuilder.ResendActivationMail(request.Email));
		}
	}
}
