/*
 * Asks the server to cancel one external invitation, identified by the request's Id converted to a
 * byte string. Handle opens a session from the store, passes it to the overridable DoCancel, and
 * disposes it when DoCancel returns or throws.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;

namespace Dalsavik.IM.Handlers
{
    internal class CancelExternalInvitationHandler : OneWayRequestHandler<CancelExternalInvitationRequest>
    {
        private readonly ISessionStore m_sessionStore;

        public CancelExternalInvitationHandler(ISessionStore sessionStore)
        {
            m_sessionStore = sessionStore;
        }

        public override void Handle(CancelExternalInvitationRequest request)
        {
            using (var session = m_sessionStore.OpenSession())
            {
                DoCancel(session, request);
            }
        }

        /// <summary>
        /// Handle owns the session passed in here, so an override should send its request through
        /// it and must not dispose it.
        /// </summary>
        protected virtual void DoCancel(ISession session, CancelExternalInvitationRequest request)
        {
            session.Request(RequestBuilder.CancelExternalInvitation(request.Id.ToByteString()));
        }
    }
}
