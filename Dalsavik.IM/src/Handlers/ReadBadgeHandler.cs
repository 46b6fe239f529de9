/*
 * Sends a one-way ReadBadge protocol request for the request's badge type, converted with
 * ToProtocol, inside a session opened and disposed for each call. No result is returned to the
 * caller.
 */
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;

namespace Dalsavik.IM.Handlers
{
    internal class ReadBadgeHandler : OneWayRequestHandler<ReadBadgeRequest>
    {
        private readonly ISessionStore m_sessionStore;

        public ReadBadgeHandler(ISessionStore sessionStore)
        {
            m_sessionStore = sessionStore;
        }

        public override void Handle(ReadBadgeRequest request)
        {
            using (var session = m_sessionStore.OpenSession())
            {
                DoClear(session, request);
            }
        }

        /// <summary>
        /// Virtual, so a subclass can replace the send.
        /// </summary>
        protected virtual void DoClear(ISession session, ReadBadgeRequest request)
        {
            session.Request(RequestBuilder.ReadBadge(request.Type.ToProtocol()));
        }
    }
}
