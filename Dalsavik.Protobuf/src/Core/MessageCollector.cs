using System;
using System.Collections.Generic;
using System.Threading;

using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Core
{
    /// <summary>
    /// Gathers the incoming messages its filter accepts until it is disposed; disposing removes it
    /// from the client that created it.
    /// </summary>
    internal class MessageCollector : IDisposable
    {
        #region Variables

        private readonly IProtobufClient m_client;
        private readonly IMessageFilter m_filter;
        private readonly CancellationToken m_token;

        private readonly Queue<ClientMessageUp> m_messages = new Queue<ClientMessageUp>();
        private readonly AutoResetEvent m_messageArrived = new AutoResetEvent(false);

        /// <summary>
        /// Set while no thread waits in NextResult, so the client can wait for waiters to leave.
        /// </summary>
        private readonly ManualResetEvent m_idle = new ManualResetEvent(true);

        private bool m_disposed;

        #endregion

        #region Constructors

        public MessageCollector(IProtobufClient client, IMessageFilter filter, CancellationToken token)
        {
            m_client = client;
            m_filter = filter;
            m_token = token;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Signaled when no thread is waiting on this collector; null once disposed.
        /// </summary>
        public WaitHandle WaitHandle
        {
            get { return m_disposed ? null : m_idle; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Keeps the message if the filter accepts it and wakes a waiting NextResult.
        /// </summary>
        public void ProcessMessage(ClientMessageUp message)
        {
            if (m_disposed || (m_filter != null && !m_filter.Accept(message)))
            {
                return;
            }

            lock (m_messages)
            {
                m_messages.Enqueue(message);
            }
            m_messageArrived.Set();
        }

        /// <summary>
        /// Waits up to timeout ms for the next accepted message; null when none came in time.
        /// Throws OperationCanceledException when the client's token is cancelled.
        /// </summary>
        public ClientMessageUp NextResult(int timeout)
        {
            m_idle.Reset();
            try
            {
                var deadline = DateTime.UtcNow.AddMilliseconds(timeout);
                while (true)
                {
                    m_token.ThrowIfCancellationRequested();
                    lock (m_messages)
                    {
                        if (m_messages.Count > 0)
                        {
                            return m_messages.Dequeue();
                        }
                    }

                    var remaining = (int) (deadline - DateTime.UtcNow).TotalMilliseconds;
                    if (remaining <= 0)
                    {
                        return null;
                    }
                    WaitHandle.WaitAny(new[] { m_messageArrived, m_token.WaitHandle }, remaining);
                }
            }
            finally
            {
                m_idle.Set();
            }
        }

        public void Dispose()
        {
            if (m_disposed)
            {
                return;
            }
            m_disposed = true;
            m_client.RemoveCollector(this);
            m_messageArrived.Close();
            m_idle.Close();
        }

        #endregion
    }
}
