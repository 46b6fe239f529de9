/*
 * Sends a remove-phone request. Handle opens a session from the store, and DoRemovePhone builds
 * the message from request.NormalizedPhoneNumber. The using block disposes the session even when
 * the request throws.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;

namespace Dalsavik.IM.Handlers
{
    internal class RemovePhoneRequestHandler : OneWayRequestHandler<RemovePhoneRequest>
    {
        private readonly ISessionStore m_sessionStore;

        public RemovePhoneRequestHandler(ISessionStore sessionStore, IMonitoringEngine monitoringEngine)
        {
            m_sessionStore = sessionStore;
        }

        public override void Handle(RemovePhoneRequest request)
        {
            using (var session = m_sessionStore.OpenSession())
            {
                DoRemovePhone(session, request);
            }
        }

        protected virtual void DoRemovePhone(ISession session, RemovePhoneRequest request)
        {
            // Takes the normalized number, not a raw one, so the request object must already hold
            // it in that form.
            session.Request(RequestBuilder.RemovePhone(request.NormalizedPhoneNumber));
        }
    }
}
