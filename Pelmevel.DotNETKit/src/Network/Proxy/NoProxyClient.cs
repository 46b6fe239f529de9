namespace Pelmevel.DotNETKit.Network.Proxy
{
    using System.Net;
    using System.Net.Sockets;

    /// <summary>
    /// Client for ProxyType.NONE: connects straight to the target.
    /// </summary>
    public class NoProxyClient : IProxyClient
    {
        /// <summary>
        /// Always null, there is no proxy.
        /// </summary>
        public IPEndPoint ProxyEndpoint { get { return null; } }

        public string Username { get; set; }

        public string Password { get; set; }

        public void ProxyConnection(TcpClient client, IPEndPoint targetEndpoint, int timeout)
        {
            client.ConnectWithTimeout(targetEndpoint, timeout);
        }
    }
}
