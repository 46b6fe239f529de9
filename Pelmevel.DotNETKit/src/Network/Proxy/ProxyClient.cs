namespace Pelmevel.DotNETKit.Network.Proxy
{
    using System;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;

    /// <summary>
    /// Base for proxy clients. Connects to the proxy, then asks it through Handshake for a tunnel
    /// to the target; once it returns, the client's stream carries the target's bytes. Every
    /// failure is thrown as a ProxyException.
    /// </summary>
    public abstract class ProxyClient : IProxyClient
    {
        /// <summary>
        /// Constructor protected for the proxy at the endpoint.
        /// </summary>
        /// <param name="proxyEndpoint">IPEndPoint for proxy.</param>
        protected ProxyClient(IPEndPoint proxyEndpoint)
        {
            ProxyEndpoint = proxyEndpoint;
        }

        public IPEndPoint ProxyEndpoint { get; private set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public void ProxyConnection(TcpClient client, IPEndPoint targetEndpoint, int timeout)
        {
            try
            {
                client.ConnectWithTimeout(ProxyEndpoint, timeout);

                // The timeout also bounds each read and write of the handshake.
                var stream = client.GetStream();
                stream.ReadTimeout = timeout;
                stream.WriteTimeout = timeout;
                Handshake(stream, targetEndpoint);
                stream.ReadTimeout = Timeout.Infinite;
                stream.WriteTimeout = Timeout.Infinite;
            }
            catch (ProxyException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new ProxyException(string.Format("Unable to reach {0} through proxy {1}", targetEndpoint, ProxyEndpoint), e);
            }
        }

        /// <summary>
        /// Asks the proxy, already connected, for a tunnel to the target.
        /// </summary>
        /// <param name="stream">Stream to the proxy.</param>
        /// <param name="targetEndpoint">Endpoint to reach.</param>
        protected abstract void Handshake(Stream stream, IPEndPoint targetEndpoint);

        /// <summary>
        /// Reads exactly count bytes.
        /// </summary>
        protected static byte[] Read(Stream stream, int count)
        {
            var buffer = new byte[count];
            for (var offset = 0; offset < count;)
            {
                var read = stream.Read(buffer, offset, count - offset);
                if (read == 0)
                {
                    throw new ProxyException("Proxy closed the connection");
                }
                offset += read;
            }
            return buffer;
        }

        /// <summary>
        /// Writes all the bytes.
        /// </summary>
        protected static void Write(Stream stream, byte[] bytes)
        {
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
