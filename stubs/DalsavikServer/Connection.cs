// Stand-in for the Dalsavik server: one client connection and the user logged in on it.
using System;
using System.IO;
using System.Net.Sockets;
using Dalsavik.Protobuf.Protocol;
using Exception = System.Exception;

namespace Dalsavik.Server
{
    internal sealed class Connection
    {
        private readonly TcpClient m_client;

        public Connection(TcpClient client)
        {
            m_client = client;
            Stream = client.GetStream();
        }

        public Stream Stream { get; private set; }

        /// <summary>The user logged in on this connection, or null.</summary>
        public Account User { get; set; }

        /// <summary>The session token issued at login.</summary>
        public Guid Token { get; set; }

        /// <summary>The protocol version the client gave with its last message.</summary>
        public string ProtocolVersion { get; set; }

        public void Send(ClientMessageUp message)
        {
            lock (m_client)
            {
                try
                {
                    message.WriteDelimitedTo(Stream);
                    Stream.Flush();
                }
                catch (Exception)
                {
                    // The client is gone; its reader ends the session.
                }
            }
        }

        public void Close()
        {
            m_client.Close();
        }
    }
}
