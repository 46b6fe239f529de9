/*
 * Asks the server to resend the validation email for request.Email. Handle opens a session, and
 * DoResendValisatioEmail sends the message. The using block disposes the session even when the
 * request throws.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;

namespace Dalsavik.IM.Handlers
{
    internal class ResendValidationEmailHandler : OneWayRequestHandler<ResendValidationEmailRequest>
    {
        private readonly ISessionStore m_sessionStore;

        public ResendValidationEmailHandler(ISessionStore sessionStore, IMonitoringEngine monitoringEngine)
        {
            m_sessionStore = sessionStore;
        }

        public override void Handle(ResendValidationEmailRequest request)
        {
            using (var session = m_sessionStore.OpenSession())
            {
                DoResendValisatioEmail(session, request);
            }
        }

        /// <summary>
        /// The email is passed as it stands; nothing here checks or normalizes it, so an empty or
        /// null value reaches the request builder unchanged.
        /// </summary>
        protected virtual void DoResendValisatioEmail(ISession session, ResendValidationEmailRequest request)
        {
            session.Request(RequestBuilder.ResendValidationEmail(request.Email));
        }
    }
}
