namespace Pelmevel.DotNETKit.Network
{
    using System;
    using System.Net;
    using System.Net.Sockets;

    /// <summary>
    /// Extension methods from TcpClient.
    /// </summary>
    public static class TcpExtensions
    {
        /// <summary>
        /// Connects with endpoint and throw timeout if expired.
        /// </summary>
        /// <param name="client"> From </param>
        /// <param name="endPoint">End point to connect.</param>
        /// <param name="timeout">Maximun timeout connection.</param>
        public static void ConnectWithTimeout(this TcpClient client, IPEndPoint endPoint, int timeout)
        {
            // Starts the connect without blocking so the wait below can be bounded.
            IAsyncResult result = client.BeginConnect(endPoint.Address, endPoint.Port, null, null);
            // The timeout is in milliseconds; -1 waits without limit.
            if (!result.AsyncWaitHandle.WaitOne(timeout))
            {
                throw new ConnectionTimeoutException(string.Format("Timeout reached while connection on host: {0}", endPoint));
            }
            // Rethrows the connect failure, for example a refused connection, as a
            // SocketException.
            client.EndConnect(result);
        }
    }
}
