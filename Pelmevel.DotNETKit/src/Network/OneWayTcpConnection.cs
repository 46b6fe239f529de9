/*
 * Sends messages one way over a TCP stream. Callers queue messages with Send, and a background
 * task started by Connect takes them from a blocking queue, hands each to the subclass's OnWrite
 * and flushes after every message. Connect resolves the endpoint, opens the stream either directly
 * or through an optional proxy, and ties a flush step to the cancellation token. Disconnect, an
 * unhandled writer error, a failed connect and Dispose all reach DoDisconnect, which completes the
 * queue, cancels the token so leftover messages go to OnFlush, and then closes the stream and
 * client.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Pelmevel.DotNETKit.Guard;
using Pelmevel.DotNETKit.Network.Proxy;
using Boolean = System.Boolean;

namespace Pelmevel.DotNETKit.Network
{
    public abstract class OneWayTcpConnection<TMessageDown> : IOneWayTcpConnection<TMessageDown> where TMessageDown : class
    {
        /// <summary>
        /// Pending outgoing messages: Send adds them, the writer task takes them, and DoFlush
        /// drains whatever is left once adding is completed.
        /// </summary>
        protected readonly BlockingCollection<TMessageDown> m_writeQueue;

        /// <summary>
        /// Tasks started by RegisterBackgroundThread; the list is locked on itself because Connect
        /// adds to it and Disconnect takes a snapshot.
        /// </summary>
        protected readonly List<Task> m_tasks;

        protected readonly TcpClient m_client;

        protected readonly CancellationTokenSource m_tokenSource;

        private readonly object m_connectionLock = new object();

        private readonly object m_writeLock = new object();

        protected Stream m_stream;

        /// <summary>
        /// Copy of the source token taken in Connect; the writer loop and the DoFlush registration
        /// both use it.
        /// </summary>
        protected CancellationToken m_token;

        protected OneWayTcpConnection()
        {
            m_writeQueue = new BlockingCollection<TMessageDown>();
            m_tasks = new List<Task>();
            // IPv4-only client, created once per instance and closed by DoDisconnect; no shown
            // code replaces it.
            m_client = new TcpClient(AddressFamily.InterNetwork);
            m_tokenSource = new CancellationTokenSource();
        }

        /// <summary>
        /// TcpClient.Connected reports the socket state as of its last operation, not a live check
        /// of the peer.
        /// </summary>
        public bool Connected { get { return m_client != null && m_client.Connected; } }

        public IProxyClient Proxy { get; set; }

        /// <summary>
        /// Serializes one queued message to the stream; it runs on the writer task once per
        /// message, followed by a stream flush.
        /// </summary>
        protected abstract void OnWrite(Stream stream, TMessageDown messageDown, CancellationToken token);

        public void Connect(string host, int port, int timeout)
        {
            Preconditions.CheckState(!Connected, "Cannot connect while already connected");
            Preconditions.CheckArgument(timeout > 0, "Connection timeout must be greater than 0");

            Exception exception = null;

            // Any failure, including one from BeforeConnect, is caught and handed to AfterConnect
            // instead of being rethrown, so a caller only learns of it through that hook.
            try
            {
                BeforeConnect(host, port);

                lock (m_connectionLock)
                {
                    var endPoint = IPHelper.ResolveEndpoint(host, port);

                    m_token = m_tokenSource.Token;
                    m_stream = DoConnect(endPoint, timeout);

                    // Cancelling the source later runs DoFlush on the cancelling thread, so
                    // DoDisconnect drains unsent messages before it closes the stream.
                    m_token.Register(DoFlush);

                    // Starts the writer loop, which keeps calling DoWrite while the stream is
                    // writable and the token is not cancelled.
                    RegisterBackgroundThread(CanWriteStream, DoWrite);
                }
            }
            catch (Exception e)
            {
                exception = e;
            }
            finally
            {
                AfterConnect(host, port, exception);
            }
        }

        public void Disconnect(int timeout)
        {
            if (!Connected)
            {
                return;
            }

            Exception exception = null;

            try
            {
                BeforeDisconnect(timeout);

                lock (m_connectionLock)
                {
                    DoDisconnect();

                    Task[] tasks;

                    lock (m_tasks)
                    {
                        // A snapshot is taken so the list lock is not held while waiting.
                        tasks = m_tasks.ToArray();
                    }

                    // Waits at most timeout milliseconds; tasks still running after that are left
                    // running and no error is raised.
                    Task.WaitAll(tasks, TimeSpan.FromMilliseconds(timeout));
                }
            }
            catch (Exception e)
            {
                exception = e;
            }
            finally
            {
                AfterDisconnect(timeout, exception);
            }
        }

        public void Send(TMessageDown messageDown)
        {
            Preconditions.CheckNotNull(messageDown);
            Preconditions.CheckState(Connected, "Must be connected to send messages");

            lock (m_writeLock)
            {
                // If the queue was completed between the Connected check and this point, the
                // message is dropped silently.
                if (m_writeQueue.IsAddingCompleted)
                {
                    return;
                }

                m_writeQueue.Add(messageDown);
            }
        }

        public event EventHandler<TcpErrorEventArgs> OnError;

        /// <summary>
        ///     Called before connecting
        /// </summary>
        protected virtual void BeforeConnect(string host, int port)
        {
        }

        /// <summary>
        ///     Called after connect is attempted
        /// </summary>
        protected virtual void AfterConnect(string host, int port, Exception error = null)
        {
            if (error != null)
            {
                // A failed connect is torn down; DoDisconnect returns at once if the client never
                // connected.
                DoDisconnect();
            }
        }

        /// <summary>
        ///     Called before disconnecting
        /// </summary>
        protected virtual void BeforeDisconnect(int timeout)
        {
        }

        /// <summary>
        ///     Called after disconnect is attempted
        /// </summary>
        protected virtual void AfterDisconnect(int timeout, Exception error = null)
        {
        }

        protected virtual void OnFlush(Stream stream, TMessageDown messageDown)
        {
        }

        protected virtual void HandleError(Exception e)
        {
            // Teardown happens first, so the connection is already closed when OnError handlers
            // run.
            DoDisconnect();

            if (OnError != null)
            {
                OnError(this, new TcpErrorEventArgs
                {
                    Error = e
                });
            }
        }

        protected void RegisterBackgroundThread(Func<Stream, bool> whileFunc,
                                                Action<Stream, CancellationToken> coreAction,
                                                Action<Exception> errorAction = null)
        {
            var task =
                Task.Factory.StartNew(
                                      () =>
                                      {
                                          // m_stream is read when the task starts rather than when
                                          // it is registered.
                                          var backgroundThreadProxy = new BackgroundThreadProxy(m_stream);

                                          // With no errorAction given, errors go to HandleError,
                                          // which disconnects and raises OnError.
                                          backgroundThreadProxy.Run(m_token,
                                                                   whileFunc,
                                                                   coreAction,
                                                                   errorAction ?? HandleError);
                                      });

            lock (m_tasks)
            {
                m_tasks.Add(task);
            }
        }

        protected internal virtual Stream DoConnect(IPEndPoint endPoint, int connectionTimeout)
        {
            if (Proxy != null)
            {
                Proxy.ProxyConnection(m_client, endPoint, connectionTimeout);
            }
            else
            {
                m_client.ConnectWithTimeout(endPoint, connectionTimeout);
            }

            // In both paths the stream comes from m_client, so writes go through the same client
            // even when a proxy set up the connection.
            return m_client.GetStream();
        }

        protected internal virtual void DoDisconnect()
        {
            if (!Connected)
            {
                return;
            }

            // Order matters: completing the queue first lets DoFlush's consuming loop stop once
            // the queue is empty instead of blocking, and cancelling before closing lets DoFlush
            // still write to the open stream.
            m_writeQueue.CompleteAdding();
            m_tokenSource.Cancel();

            if (m_stream != null)
            {
                m_stream.Close();
            }

            if (m_client != null)
            {
                m_client.Close();
            }
        }

        protected internal virtual void DoWrite(Stream stream, CancellationToken token)
        {
            var messageDown = GetNextMessageToWrite(m_writeQueue, token);

            if (messageDown != null)
            {
                // Writes to m_stream rather than the stream argument; a null message means the
                // queue was completed or the token cancelled, so nothing is written.
                OnWrite(m_stream, messageDown, token);
                m_stream.Flush();
            }
        }

        protected internal virtual void DoFlush()
        {
            if (m_writeQueue == null)
            {
                return;
            }

            if (!CanWriteStream(m_stream))
            {
                return;
            }

            // Runs after CompleteAdding, so it yields only the messages still queued and then
            // stops; with the default OnFlush they are removed and not written.
            foreach (var messageDown in m_writeQueue.GetConsumingEnumerable())
            {
                OnFlush(m_stream, messageDown);
            }

            m_stream.Flush();

            // Blocks the cancelling thread, usually DoDisconnect, for 150 ms after the final flush
            // and before the stream is closed.
            Thread.Sleep(150);
        }

        private static Boolean CanWriteStream(Stream stream)
        {
            try
            {
                // Any exception from the stream counts as not writable, which ends the writer
                // loop.
                return stream != null && stream.CanWrite;
            }
            catch
            {
                return false;
            }
        }

        private static TMessageDown GetNextMessageToWrite(BlockingCollection<TMessageDown> queue,
                                                          CancellationToken token)
        {
            // Take(token) blocks until an item arrives and throws OperationCanceledException on
            // cancellation; either way out of the loop returns null.
            while (!queue.IsAddingCompleted && !token.IsCancellationRequested)
            {
                try
                {
                    token.ThrowIfCancellationRequested();
                    return queue.Take(token);
                }
                catch (OperationCanceledException)
                {
                    break;
                }
            }

            return default(TMessageDown);
        }

        #region Dispose

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            // Disconnecting first lets the flush callback and stream close run before the token
            // source and queue are disposed.
            DoDisconnect();

            if (m_tokenSource != null)
            {
                m_tokenSource.Dispose();
            }

            if (m_writeQueue != null)
            {
                m_writeQueue.Dispose();
            }

            if (m_stream != null)
            {
                m_stream.Dispose();
            }
        }

        #endregion

        #region Nested type: BackgroundThreadProxy

        private sealed class BackgroundThreadProxy
        {
            private readonly Stream m_stream;

            public BackgroundThreadProxy(Stream stream)
            {
                m_stream = stream;
            }

            public void Run(CancellationToken token,
                            Func<Stream, Boolean> whileFunc,
                            Action<Stream, CancellationToken> coreAction,
                            Action<Exception> errorAction = null)
            {
                try
                {
                    // whileFunc is checked before every iteration, so the loop also ends once the
                    // stream stops being writable.
                    while (!token.IsCancellationRequested && whileFunc(m_stream))
                    {
                        coreAction(m_stream, token);
                        // Cancellation that arrives during coreAction ends the loop here, and the
                        // catch below swallows it.
                        token.ThrowIfCancellationRequested();
                    }
                }
                catch (OperationCanceledException)
                {
                }
                catch (Exception e)
                {
                    // Errors raised during shutdown, such as a write to a stream DoDisconnect just
                    // closed, are ignored once cancellation was requested instead of being
                    // reported.
                    if (token.IsCancellationRequested)
                    {
                        return;
                    }

                    if (errorAction != null)
                    {
                        errorAction(e);
                    }
                }
            }
        }

        #endregion
    }
}
