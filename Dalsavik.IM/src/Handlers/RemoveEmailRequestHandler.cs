/*
 * Sends a remove-email request for one address. Handle opens a session from the store, and
 * DoRemoveEmail builds the message from request.Email. The using block disposes the session even
 * when the request throws.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;

namespace Dalsavik.IM.Handlers
{
    internal class RemoveEmailRequestHandler : OneWayRequestHandler<RemoveEmailRequest>
    {
        private readonly ISessionStore m_sessionStore;

        public RemoveEmailRequestHandler(ISessionStore sessionStore, IMonitoringEngine monitoringEngine)
        {
            m_sessionStore = sessionStore;
        }

        public override void Handle(RemoveEmailRequest request)
        {
            using (var session = m_sessionStore.OpenSession())
            {
                DoRemoveEmail(session, request);
            }
        }

        /// <summary>
        /// Virtual, so this single server call can be replaced without touching the session
        /// handling.
        /// </summary>
        protected virtual void DoRemoveEmail(ISession session, RemoveEmailRequest request)
        {
            session.Request(RequestBuilder.RemoveEmail(request.Email));
        }
    }
}
