namespace Pelmevel.DotNETKit.Network.Proxy
{
    using System;
    using System.IO;
    using System.Net;
    using System.Text;

    /// <summary>
    /// HTTP proxy client: opens the tunnel with CONNECT, with Basic authentication when a Username
    /// is set.
    /// </summary>
    public class HttpProxyClient : ProxyClient
    {
        public HttpProxyClient(IPEndPoint proxyEndpoint)
            : base(proxyEndpoint)
        {
        }

        protected override void Handshake(Stream stream, IPEndPoint targetEndpoint)
        {
            var request = new StringBuilder();
            request.AppendFormat("CONNECT {0} HTTP/1.1\r\nHost: {0}\r\n", targetEndpoint);
            if (!string.IsNullOrEmpty(Username))
            {
                var credentials = Encoding.UTF8.GetBytes(Username + ":" + Password);
                request.AppendFormat("Proxy-Authorization: Basic {0}\r\n", Convert.ToBase64String(credentials));
            }
            request.Append("\r\n");
            Write(stream, Encoding.ASCII.GetBytes(request.ToString()));

            // Read byte by byte up to the blank line, so no byte of the target is consumed.
            var response = new StringBuilder();
            while (response.Length < 4 || response.ToString(response.Length - 4, 4) != "\r\n\r\n")
            {
                response.Append((char)Read(stream, 1)[0]);
            }

            var statusLine = response.ToString().Split('\r')[0];
            var status = statusLine.Split(' ');
            if (status.Length < 2 || !status[1].StartsWith("2"))
            {
                throw new ProxyException(string.Format("HTTP proxy refused the connection to {0}: {1}", targetEndpoint, statusLine));
            }
        }
    }
}
