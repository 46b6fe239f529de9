namespace Pelmevel.DotNETKit.Network.Proxy
{
    using System;
    using System.Net;

    /// <summary>
    /// Creates the proxy client for a proxy type.
    /// </summary>
    public static class ProxyClientFactory
    {
        /// <summary>
        /// Creates the client for the proxy at host and port. NONE gives a client that connects
        /// straight to the target.
        /// </summary>
        /// <param name="type">Proxy type.</param>
        /// <param name="host">Host name or address of the proxy.</param>
        /// <param name="port">Port of the proxy.</param>
        /// <returns>Proxy client, without credentials.</returns>
        public static IProxyClient Create(ProxyType type, string host, int port)
        {
            switch (type)
            {
                case ProxyType.SOCKS5:
                    return new Socks5ProxyClient(ResolveProxy(host, port));
                case ProxyType.HTTP:
                    return new HttpProxyClient(ResolveProxy(host, port));
                default:
                    return new NoProxyClient();
            }
        }

        private static IPEndPoint ResolveProxy(string host, int port)
        {
            try
            {
                return IPHelper.ResolveEndpoint(host, port);
            }
            catch (Exception e)
            {
                throw new ProxyException(string.Format("Unable to resolve proxy host {0}", host), e);
            }
        }
    }
}
