/*
 * Marks an email as the default one. Handle opens a session, and DoSetEmailAsDefault sends a
 * request built from request.Email. The using block disposes the session even when the request
 * throws.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;

namespace Dalsavik.IM.Handlers
{
    internal class SetEmailAsDefaultRequestHandler : OneWayRequestHandler<SetEmailAsDefaultRequest>
    {
        private readonly ISessionStore m_sessionStore;

        public SetEmailAsDefaultRequestHandler(ISessionStore sessionStore, IMonitoringEngine monitoringEngine)
        {
            m_sessionStore = sessionStore;
        }

        public override void Handle(SetEmailAsDefaultRequest request)
        {
            using (var session = m_sessionStore.OpenSession())
            {
                DoSetEmailAsDefault(session, request);
            }
        }

        /// <summary>
        /// Virtual, so this one server call can be replaced while the session handling in Handle
        /// stays the same.
        /// </summary>
        protected virtual void DoSetEmailAsDefault(ISession session, SetEmailAsDefaultRequest request)
        {
            session.Request(RequestBuilder.SetEmailAsDefault(request.Email));
        }
    }
}
