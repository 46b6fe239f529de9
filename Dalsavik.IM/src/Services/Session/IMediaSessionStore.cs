/*
 * Media sessions are registered with a host, port and Guid, then opened and ended by that Guid
 * alone. Anonymous media sessions open directly from a host and port.
 */
using System;

namespace Dalsavik.IM.Services.Session
{
    interface IMediaSessionStore
    {
        void RegisterMediaSession(string host, int port, Guid id);
         ISession OpenMediaSession(Guid id);
         void EndMediaSession(Guid id);

        ISession OpenAnonymousMediaSession(string host, int port);
    }
}
