/*
 * Disconnects from the server by sending a disconnect message over a short-lived session and then
 * ending the session in the store.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;

namespace Dalsavik.IM.Handlers
{
    internal class DisconnectHandler : OneWayRequestHandler<DisconnectRequest>
    {
        private readonly ISessionStore m_sessionStore;

        public DisconnectHandler(ISessionStore sessionStore)
        {
            m_sessionStore = sessionStore;
        }

        public override void Handle(DisconnectRequest request)
        {
            // The message is sent first, through a session that DoDisconnect opens and disposes;
            // if sending throws, EndSession is not reached.
            DoDisconnect();
            m_sessionStore.EndSession();
        }

        protected virtual void DoDisconnect()
        {
            using (var session = m_sessionStore.OpenSession())
            {
                session.Request(RequestBuilder.Disconnect());
            }
        }
    }
}
