/*
 * Callbacks for the stages of a connection: connecting to a host and port, connected, closing,
 * closed, and closed with an exception.
 */
using System;

namespace Dalsavik.IM.Services.Session
{
    public interface IClientLifecycleListener
    {
        void OnConnecting(string serverHost, int serverPort);

        void OnConnected();

        void OnConnectionClosing();

        void OnConnectionClosed();

        void OnConnectionClosedOnError(Exception error);
    }
}
