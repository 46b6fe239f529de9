namespace Pelmevel.DotNETKit.Network
{
    using System;
    using System.IO;
    using System.Threading;

    /// <summary>
    /// Abstract class that represent a duplex connection.
    /// </summary>
    /// <typeparam name="TMessageDown">Type of the Message Down</typeparam>
    /// <typeparam name="TMessageUp">Type of the Message Up</typeparam>
    public abstract class DuplexTcpConnection<TMessageDown, TMessageUp> : OneWayTcpConnection<TMessageDown>, IDuplexTcpConnection<TMessageDown, TMessageUp>
        where TMessageDown : class
        where TMessageUp : class
    {
        /// <summary>
        /// Method fire when receive message from server.
        /// </summary>
        public event EventHandler<TcpMessageEventArgs<TMessageUp>> OnMessage;

        /// <summary>
        /// Method for read stream whe receive a message.
        /// </summary>        
        /// <param name="stream">Stream to read.</param>        
        /// <returns>Message received.</returns>
        /// <param name="token">Cancellation Token. </param>
        protected abstract TMessageUp OnRead(Stream stream, CancellationToken token);

        /// <summary>
        /// Method executed after connect to endpoint.
        /// </summary>
        /// <param name="host">Endpoint's Direction.</param>
        /// <param name="port">Endpoint's Port.</param>
        protected override void AfterConnect(string host, int port, Exception error = null)
        {
            // The base connect step runs before the reader is registered.
            base.AfterConnect(host, port, error);
            // Reading is registered after every connect, with CanReadStream as its condition and
            // DoRead as its body.
            RegisterBackgroundThread(CanReadStream , DoRead);
        }

        /// <summary>
        /// Process waiting reading.
        /// </summary>        
        /// <param name="stream">Stream for read.</param>
        /// <param name="token">Cancelation token.</param>
        protected internal virtual void DoRead(Stream stream, CancellationToken token)
        {                      
            // Blocks in OnRead until a message arrives or the token is cancelled.
            var message = OnRead(stream, token);            
            // A null message is dropped, and no event is raised when there are no subscribers.
            if (message != null && OnMessage != null)
            {
                OnMessage(this, new TcpMessageEventArgs<TMessageUp> { Message = message });
            }
        }

        /// <summary>
        /// Any exception from the stream check counts as not readable, so the reader stops instead
        /// of failing.
        /// </summary>
        private bool CanReadStream(Stream stream)
        {
            try
            {
                return stream != null && stream.CanRead;
            }
            catch
            {
                return false;
            }
        }
    }
}
