namespace Pelmevel.DotNETKit.Network.Proxy
{
    using System.Net;
    using System.Net.Sockets;

    /// <summary>
    /// Interface for Proxy Client.
    /// </summary>
    public interface IProxyClient
    {
        /// <summary>
        /// IPEndPoint for proxy
        /// </summary>
        IPEndPoint ProxyEndpoint { get; }

        /// <summary>
        /// Username for proxy.
        /// </summary>
        string Username { get; set; }

        /// <summary>
        /// Password for proxy.
        /// </summary>
        string Password { get; set; }

        /// <summary>
        /// Connect with he endpoint.
        /// </summary>
        /// <param name="client">Client for connection</param>
        /// <param name="targetEndpoint">Endpoint to connection.</param>
        /// <param name="timeout">Timetou for connection</param>
        void ProxyConnection(TcpClient client, IPEndPoint targetEndpoint, int timeout);
    }
}
