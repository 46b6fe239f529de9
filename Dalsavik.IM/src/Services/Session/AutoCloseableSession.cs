/*
 * A Session that owns its protobuf client: explicit disposal disconnects the client and returns it
 * to the factory it came from, at most once.
 */
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Factories;

namespace Dalsavik.IM.Services.Session
{
    internal class AutoCloseableSession : Session
    {
        private readonly IProtobufClientFactory m_clientFactory;
        private bool m_disposed;

        public AutoCloseableSession(IProtobufClientFactory clientFactory, IProtobufClient client, IRequestGrabber grabber)
            : base(client, grabber)
        {
            m_clientFactory = clientFactory;
        }

        protected override void Dispose(bool disposing)
        {
            // Base cleanup runs first; the client teardown below happens only on explicit Dispose,
            // not on finalization.
            base.Dispose(disposing);

            if (!disposing)
                return;

            if (m_disposed)
                return;

            if (Client == null)
                return;

            try
            {
                // If Disconnect throws, the finally still destroys the client and marks the
                // session disposed.
                Client.Disconnect();
            }
            finally
            {
                m_clientFactory.Destroy(Client);
                m_disposed = true;
            }
        }
    }
}
