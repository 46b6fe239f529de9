/*
 * Ends the current session in the store without sending anything to the server, unlike the
 * disconnect handler, which sends a disconnect message first.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;

namespace Dalsavik.IM.Handlers
{
    internal class KillConnectionHandler : OneWayRequestHandler<KillConnectionRequest>
    {
        private readonly ISessionStore m_sessionStore;

        public KillConnectionHandler(ISessionStore sessionStore)
        {
            m_sessionStore = sessionStore;
        }

        public override void Handle(KillConnectionRequest request)
        {
            m_sessionStore.EndSession();
        }
    }
}
