namespace Pelmevel.DotNETKit.Network
{
    using System;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;

    /// <summary>
    /// Resolves host names to IPv4 endpoints.
    /// </summary>
    public static class IPHelper
    {
        /// <summary>
        /// Returns the endpoint of the host's first IPv4 address on the port.
        /// </summary>
        /// <param name="host">Host name or address.</param>
        /// <param name="port">Port of the endpoint.</param>
        public static IPEndPoint ResolveEndpoint(string host, int port)
        {
            IPAddress address;
            if (!IPAddress.TryParse(host, out address))
            {
                address = Dns.GetHostAddresses(host).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
                if (address == null)
                {
                    throw new ArgumentException("Unable to retrieve an IPv4 address from specified host name.", "host");
                }
            }

            return new IPEndPoint(address, port);
        }
    }
}
