using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Pelmevel.DotNETKit.Network;

namespace Pelmevel.DotNETKit.Tests
{
    /// <summary>
    /// Duplex connection of length-prefixed UTF-8 strings, which collects what it receives.
    /// </summary>
    internal class StringConnection : DuplexTcpConnection<string, string>
    {
        public readonly BlockingCollection<string> Received = new BlockingCollection<string>();

        public readonly BlockingCollection<Exception> Errors = new BlockingCollection<Exception>();

        static StringConnection()
        {
            // Each connection blocks two pool threads on its reader and writer, and the relays
            // need more: with the pool's minimum at the core count, Mono adds threads too slowly.
            ThreadPool.SetMinThreads(32, 32);
        }

        public StringConnection()
        {
            OnMessage += (s, e) => Received.Add(e.Message);
            OnError += (s, e) => Errors.Add(e.Error);
        }

        public string Next()
        {
            string message;
            return Received.TryTake(out message, 30000) ? message : null;
        }

        protected override void OnWrite(Stream stream, string messageDown, CancellationToken token)
        {
            var bytes = Encoding.UTF8.GetBytes(messageDown);
            stream.Write(BitConverter.GetBytes(bytes.Length), 0, 4);
            stream.Write(bytes, 0, bytes.Length);
        }

        protected override string OnRead(Stream stream, CancellationToken token)
        {
            var length = BitConverter.ToInt32(ReadExactly(stream, 4), 0);
            return Encoding.UTF8.GetString(ReadExactly(stream, length));
        }

        // Like the program's connection, a connect error reaches the caller.
        protected override void AfterConnect(string host, int port, Exception error = null)
        {
            base.AfterConnect(host, port, error);
            if (error != null)
            {
                throw error;
            }
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            for (var offset = 0; offset < count;)
            {
                var read = stream.Read(buffer, offset, count - offset);
                if (read == 0)
                {
                    throw new EndOfStreamException();
                }
                offset += read;
            }
            return buffer;
        }

        /// <summary>
        /// Listener on 127.0.0.1 at a free port.
        /// </summary>
        public static TcpListener Listen()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            return listener;
        }

        public static int PortOf(TcpListener listener)
        {
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        /// <summary>
        /// Copies from one peer to the other, and closes the other when the first ends.
        /// </summary>
        public static void Pipe(TcpClient from, TcpClient to)
        {
            from.GetStream().CopyToAsync(to.GetStream()).ContinueWith(t => to.Close());
        }
    }
}
