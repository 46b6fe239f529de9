/*
 * Declines another user's contact request: Handle opens a user session, DoDecline sends the
 * declined user's id, and the session is disposed afterwards, with nothing returned.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;

namespace Dalsavik.IM.Handlers
{
    internal class DeclineContactHandler : OneWayRequestHandler<DeclineContactRequest>
    {
        private readonly ISessionStore m_sessionStore;

        public DeclineContactHandler(ISessionStore sessionStore)
        {
            m_sessionStore = sessionStore;
        }

        public override void Handle(DeclineContactRequest request)
        {
            using(var session = m_sessionStore.OpenSession())
            {
                DoDecline(session, request);
            }
        }
        protected virtual void DoDecline(ISession session, DeclineContactRequest request)
        {
            // The user id goes to the server as a byte string; no reply is read.
            session.Request(RequestBuilder.DeclineContact(request.UserId.ToByteString()));
        }
    }

}
