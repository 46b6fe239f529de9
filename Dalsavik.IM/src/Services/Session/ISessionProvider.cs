/*
 * Init takes an endpoint and a lifecycle listener. The provider then creates sessions, and
 * anonymous sessions for a given endpoint; Bound exposes its binding state, and End shuts it down.
 */
using System.Net;
using System.Net.Sockets;

using Dalsavik.IM.Services;

namespace Dalsavik.IM.Services.Session
{
    internal interface ISessionProvider
    {
        bool Bound { get; }

        void Init(IPEndPoint endPoint, IClientLifecycleListener lifecycleListener);

        Session CreateSession();

        AutoCloseableSession CreateAnonymousSession(IPEndPoint endpoint);

        void End();
    }
}
