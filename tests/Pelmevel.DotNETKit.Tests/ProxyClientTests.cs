/*
 * Routes a StringConnection through an in-process SOCKS5 or HTTP CONNECT proxy to an echo server,
 * or through no proxy for ProxyType.NONE, and round-trips a string. Connect starts a one-shot
 * proxy on a free port, sets the credentials and connects. RunProxy does the handshake, opens the
 * requested target and pipes both ways. A wrong password must give ProxyException.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Pelmevel.DotNETKit.Network;
using Pelmevel.DotNETKit.Network.Proxy;
using Xunit;

namespace Pelmevel.DotNETKit.Tests
{
    public class ProxyClientTests
    {
        [Theory]
        [InlineData(ProxyType.SOCKS5)]
        [InlineData(ProxyType.HTTP)]
        [InlineData(ProxyType.NONE)]
        public void ConnectsThroughProxy(ProxyType type)
        {
            var echo = StringConnection.Listen();
            Task.Run(() =>
            {
                var peer = echo.AcceptTcpClient();
                // Echoes back on the same socket until the client closes it.
                peer.GetStream().CopyTo(peer.GetStream());
            });

            using (var connection = Connect(type, "secret", StringConnection.PortOf(echo)))
            {
                connection.Send("through the proxy");
                Assert.Equal("through the proxy", connection.Next());
                connection.Disconnect(1000);
            }
            echo.Stop();
        }

        [Theory]
        [InlineData(ProxyType.SOCKS5)]
        [InlineData(ProxyType.HTTP)]
        public void WrongPasswordGivesProxyException(ProxyType type)
        {
            // Port 9 is never reached, because the proxy refuses before it connects upstream.
            Assert.Throws<ProxyException>(() => Connect(type, "wrong", 9));
        }

        private static StringConnection Connect(ProxyType type, string password, int targetPort)
        {
            var proxy = StringConnection.Listen();
            // Only one client is accepted.
            Task.Run(() => RunProxy(type, proxy.AcceptTcpClient()));

            // As the program does: the factory, then the credentials, then Connect.
            var connection = new StringConnection();
            connection.Proxy = ProxyClientFactory.Create(type, "127.0.0.1", StringConnection.PortOf(proxy));
            connection.Proxy.Username = "user";
            connection.Proxy.Password = password;
            connection.Connect("127.0.0.1", targetPort, 5000);
            return connection;
        }

        /// <summary>
        /// Tiny SOCKS5 or HTTP CONNECT proxy for one client, which wants user/secret.
        /// </summary>
        private static void RunProxy(ProxyType type, TcpClient client)
        {
            var stream = client.GetStream();
            var reader = new BinaryReader(stream);
            Action<byte[]> write = bytes => stream.Write(bytes, 0, bytes.Length);
            IPEndPoint target;
            if (type == ProxyType.SOCKS5)
            {
                // The greeting is a version byte and a method count, followed by the methods; the
                // reply picks the username/password method (2) when it is offered, else 0xFF.
                var methods = reader.ReadBytes(reader.ReadBytes(2)[1]);
                write(new byte[] { 5, (byte)(methods.Contains((byte)2) ? 2 : 0xFF) });
                // The sub-negotiation version byte is skipped; the length-prefixed username and
                // password follow.
                reader.ReadByte();
                var user = Encoding.UTF8.GetString(reader.ReadBytes(reader.ReadByte()));
                var password = Encoding.UTF8.GetString(reader.ReadBytes(reader.ReadByte()));
                var granted = user == "user" && password == "secret";
                write(new byte[] { 1, (byte)(granted ? 0 : 1) });
                if (!granted)
                {
                    client.Close();
                    return;
                }
                // Assumes an IPv4 CONNECT request of exactly 10 bytes: version, command, reserved,
                // address type, four address bytes, then a big-endian port; for example, port
                // bytes 0x14 0x66 give 20*256+102 = 5222.
                var request = reader.ReadBytes(10);
                target = new IPEndPoint(new IPAddress(request.Skip(4).Take(4).ToArray()), request[8] << 8 | request[9]);
                write(new byte[] { 5, 0, 0, 1, 127, 0, 0, 1, 0, 0 });
            }
            else
            {
                var head = "";
                // Reads one byte at a time up to the blank line that ends the headers, so no
                // tunnelled bytes are consumed.
                while (!head.EndsWith("\r\n\r\n"))
                {
                    head += (char)reader.ReadByte();
                }
                if (!head.Contains("Proxy-Authorization: Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("user:secret"))))
                {
                    write(Encoding.ASCII.GetBytes("HTTP/1.1 407 Proxy Authentication Required\r\n\r\n"));
                    client.Close();
                    return;
                }
                // In the request line "CONNECT host:port ...", the second token split at ':' gives
                // an IPv4 host and a port.
                var authority = head.Split(' ')[1].Split(':');
                target = new IPEndPoint(IPAddress.Parse(authority[0]), int.Parse(authority[1]));
                write(Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection established\r\n\r\n"));
            }

            var upstream = new TcpClient();
            upstream.Connect(target);
            // Returns once both copies have started; the pipes then run on their own.
            StringConnection.Pipe(client, upstream);
            StringConnection.Pipe(upstream, client);
        }
    }
}
