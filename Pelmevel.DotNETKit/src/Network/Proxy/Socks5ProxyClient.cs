/*
 * Carries out the SOCKS 5 exchange on a proxy stream that is already connected. A greeting offers
 * the authentication methods, an optional username and password sub-negotiation follows, then a
 * CONNECT request names the target's address and port. Each step reads exactly the reply length it
 * expects, and any error status is thrown as a ProxyException.
 */
namespace Pelmevel.DotNETKit.Network.Proxy
{
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Text;

    /// <summary>
    /// SOCKS 5 proxy client (RFC 1928), with username and password authentication (RFC 1929)
    /// when a Username is set.
    /// </summary>
    public class Socks5ProxyClient : ProxyClient
    {
        private const byte VERSION = 5;
        private const byte NO_AUTHENTICATION = 0;
        private const byte USERNAME_PASSWORD = 2;
        private const byte CONNECT = 1;
        private const byte IPV4 = 1;
        private const byte DOMAIN_NAME = 3;
        private const byte IPV6 = 4;

        public Socks5ProxyClient(IPEndPoint proxyEndpoint)
            : base(proxyEndpoint)
        {
        }

        protected override void Handshake(Stream stream, IPEndPoint targetEndpoint)
        {
            var login = !string.IsNullOrEmpty(Username);
            // The greeting is the version, the method count, then the methods; username and
            // password is offered only when Username is set.
            Write(stream, login
                ? new[] { VERSION, (byte)2, NO_AUTHENTICATION, USERNAME_PASSWORD }
                : new[] { VERSION, (byte)1, NO_AUTHENTICATION });

            // The reply holds the version and the chosen method, and only the method byte is
            // checked.
            var method = Read(stream, 2)[1];
            if (login && method == USERNAME_PASSWORD)
            {
                Authenticate(stream);
            }
            else if (method != NO_AUTHENTICATION)
            {
                throw new ProxyException("SOCKS5 proxy accepts none of the offered authentication methods");
            }

            // The request is the version, the command, a reserved zero byte and the IPv4 address
            // type, followed by the address bytes.
            var request = new List<byte> { VERSION, CONNECT, 0, IPV4 };
            request.AddRange(targetEndpoint.Address.GetAddressBytes());
            // The port is sent high byte first, so 8080 gives 0x1F then 0x90.
            request.Add((byte)(targetEndpoint.Port >> 8));
            request.Add((byte)targetEndpoint.Port);
            Write(stream, request.ToArray());

            var reply = Read(stream, 4);
            if (reply[1] != 0)
            {
                throw new ProxyException(string.Format("SOCKS5 proxy refused the connection to {0} (reply {1})", targetEndpoint, reply[1]));
            }

            // Skips the bound address and port that end the reply.
            switch (reply[3])
            {
                case IPV4: Read(stream, 4 + 2); break;
                // A domain name is preceded by its length byte, so that length plus the two port
                // bytes is read.
                case DOMAIN_NAME: Read(stream, Read(stream, 1)[0] + 2); break;
                case IPV6: Read(stream, 16 + 2); break;
                default: throw new ProxyException("SOCKS5 proxy sent an unknown address type");
            }
        }

        private void Authenticate(Stream stream)
        {
            var username = Encoding.UTF8.GetBytes(Username);
            var password = Encoding.UTF8.GetBytes(Password ?? string.Empty);

            // The sub-negotiation starts with version 1, then each field follows its length in one
            // byte.
            var request = new List<byte> { 1, (byte)username.Length };
            request.AddRange(username);
            request.Add((byte)password.Length);
            request.AddRange(password);
            Write(stream, request.ToArray());

            // The second reply byte is the status, and only zero means success.
            if (Read(stream, 2)[1] != 0)
            {
                throw new ProxyException("SOCKS5 proxy rejected the username or password");
            }
        }
    }
}
