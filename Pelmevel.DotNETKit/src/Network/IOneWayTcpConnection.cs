namespace Pelmevel.DotNETKit.Network
{
    using System;

    using Pelmevel.DotNETKit.Network.Proxy;

    /// <summary>
    /// Interface for One Way Connection.
    /// </summary>
    /// <typeparam name="TMessageDown">Message Down Connection.</typeparam>
    public interface IOneWayTcpConnection<in TMessageDown> : IDisposable where TMessageDown : class
    {
        /// <summary>
        /// Method fire when receive an exception on connection
        /// </summary>
        event EventHandler<TcpErrorEventArgs> OnError;

        /// <summary>
        /// True if connection came established with endpoint.
        /// </summary>
        bool Connected { get; }

        /// <summary>
        /// Proxy for One Way Connection.
        /// </summary>
        IProxyClient Proxy { get; set; }

        /// <summary>
        /// Connects to host and port with timeout.
        /// </summary>
        /// <param name="host">Host to connect.</param>
        /// <param name="port">Port to connect.</param>
        /// <param name="timeout">Timeout to connect(milliseconds).</param>
        void Connect(string host, int port, int timeout);

        /// <summary>
        /// Disconnect One-Way Connection.
        /// </summary>        
        /// <param name="timeout">Timeout to disconnect(milliseconds).</param>
        void Disconnect(int timeout);

        /// <summary>
        /// Send message down stream.
        /// </summary>        
        /// <param name="messageDown">Message down to send to endpoint.</param>
        void Send(TMessageDown messageDown);        
    }
}
