/*
 * Marks a phone number as the default one. Handle opens a session, and DoSetPhoneAsDefault sends a
 * request built from request.NormalizedPhoneNumber. The using block disposes the session even when
 * the request throws.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;

namespace Dalsavik.IM.Handlers
{
    internal class SetPhoneAsDefaultRequestHandler : OneWayRequestHandler<SetPhoneAsDefaultRequest>
    {
        private readonly ISessionStore m_sessionStore;

        public SetPhoneAsDefaultRequestHandler(ISessionStore sessionStore, IMonitoringEngine monitoringEngine)
        {
            m_sessionStore = sessionStore;
        }

        public override void Handle(SetPhoneAsDefaultRequest request)
        {
            using (var session = m_sessionStore.OpenSession())
            {
                DoSetPhoneAsDefault(session, request);
            }
        }

        protected virtual void DoSetPhoneAsDefault(ISession session, SetPhoneAsDefaultRequest request)
        {
            // Uses the normalized number, as the remove-phone and validate-phone handlers do, so
            // the value must already be in that form.
            session.Request(RequestBuilder.SetPhoneAsDefault(request.NormalizedPhoneNumber));
        }
    }
}
