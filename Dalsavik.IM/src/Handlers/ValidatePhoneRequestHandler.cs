/*
 * Sends a phone validation to the server. Handle opens a session, and DoValidate sends the
 * normalized phone number together with request.ValidationConde. The using block disposes the
 * session even when the request throws.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;

namespace Dalsavik.IM.Handlers
{
    internal class ValidatePhoneRequestHandler : OneWayRequestHandler<ValidatePhoneRequest>
    {
        private readonly ISessionStore m_sessionStore;

        public ValidatePhoneRequestHandler(ISessionStore sessionStore, IMonitoringEngine monitoringEngine)
        {
            m_sessionStore = sessionStore;
        }

        public override void Handle(ValidatePhoneRequest request)
        {
            using (var session = m_sessionStore.OpenSession())
            {
                DoValidate(session, request);
            }
        }

        protected virtual void DoValidate(ISession session, ValidatePhoneRequest request)
        {
            // Uses the normalized number, as the other phone handlers do, so the value must
            // already be in that form before it reaches here.
            session.Request(RequestBuilder.ValidatePhone(request.NormalizedPhoneNumber, request.ValidationConde));
        }
    }
}
