/*
 * Asks the server to resend the phone validation message for the request's NormalizedPhoneNumber.
 * Handle opens a session, passes it to the overridable DoResendValidationPhone, and disposes it
 * afterwards, even on failure.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;

namespace Dalsavik.IM.Handlers
{
	internal class ResendValidationPhoneHandler : OneWayRequestHandler<ResendValidationPhoneRequest>
	{
		private readonly ISessionStore m_sessionStore;

		public ResendValidationPhoneHandler(ISessionStore sessionStore, Engine.Monitoring.IMonitoringEngine monitoringEngine)
		{
			m_sessionStore = sessionStore;
		}

		public override void Handle(ResendValidationPhoneRequest request)
		{
			using (var session = m_sessionStore.OpenSession())
			{
				DoResendValidationPhone(session, request);
			}
		}

		protected virtual void DoResendValidationPhone(ISession session, ResendValidationPhoneRequest request)
		{
		    session.Request(RequestBuilder.ResendValidationPhone(request.NormalizedPhoneNumber));
		}
	}
}
