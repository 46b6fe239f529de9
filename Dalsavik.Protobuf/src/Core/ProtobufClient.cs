/*
 * Wraps one Protobuf TCP connection: requests and pushes are built into messages and sent, and
 * each incoming message goes first, on the receiving thread, to every registered collector and
 * then, on a background task, to every filtered listener. Connect takes a fresh connection from
 * the factory, optionally routes it through a proxy, hooks its message and error events and
 * registers the client with the push aggregator. Disconnect undoes each of those steps and hands
 * the connection back to the factory. A shared cancellation source ties collectors to the current
 * connection, and disconnects and connection errors release any threads blocked on them. The
 * listener and collector collections are shared across threads and are locked on themselves.
 */
namespace Dalsavik.Protobuf.Core
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading;
	using System.Threading.Tasks;

	using Pelmevel.DotNETKit.Network;
	using Pelmevel.DotNETKit.Network.Proxy;
	
	using Dalsavik.Protobuf.Factories;
	using Dalsavik.Protobuf.Model;
	using Dalsavik.Protobuf.Model.Events;
    using Dalsavik.Protobuf.Protocol;
    using Exception = System.Exception;

    using log4net;

    internal class ProtobufClient : IProtobufClient, IDisposable
    {
        #region Fields

        private static readonly ILog Logger = LogManager.GetLogger(typeof(ProtobufClient));

        private readonly IProtobufConnectionFactory m_connectionFactory;
        /// <summary>
        /// Receives this client on each successful Connect and loses it during Disconnect's
        /// cleanup.
        /// </summary>
        private readonly IPushAggregator m_aggregator;
        private readonly IClientMessageBuilder m_messageBuilder;

        /// <summary>
        /// Cancelled by a disconnect or error and replaced by a fresh source on the next Connect,
        /// so CreateCollector works again after reconnecting.
        /// </summary>
        private CancellationTokenSource m_tokenSource;

        /// <summary>
        /// Filled by CreateCollector and read by OnMessageReceived and StopCollectors, all under a
        /// lock on the list itself.
        /// </summary>
        private readonly List<MessageCollector> m_collectors;
        /// <summary>
        /// Keyed by the listener instance, so adding the same listener twice makes Dictionary.Add
        /// throw an ArgumentException, and RemoveListener finds the entry by that same instance.
        /// </summary>
        private readonly Dictionary<IMessageListener, MessageListenerWrapper> m_listeners;

        /// <summary>
        /// Null before the first Connect and after Disconnect, so Write and Send need a prior
        /// Connect.
        /// </summary>
        private IProtobufConnection m_connection;

        #endregion

        #region Events

        public event EventHandler OnConnectionClosed;
        public event EventHandler<ErrorEventArgs> OnConnectionClosedOnError;

        #endregion

        #region Properties

        public bool Connected
        {
            get { return m_connection != null && m_connection.Connected; }
        }

        #endregion

        #region Constructs

        public ProtobufClient(IProtobufConnectionFactory connectionFactory,
                              IPushAggregator aggregator,
                              IClientMessageBuilder messageBuilder)
        {
            m_connectionFactory = connectionFactory;
            m_aggregator = aggregator;
            m_messageBuilder = messageBuilder;

            m_tokenSource = new CancellationTokenSource();

            m_collectors = new List<MessageCollector>();
            m_listeners = new Dictionary<IMessageListener, MessageListenerWrapper>();
        }

        #endregion

        #region Methods

        public virtual void Connect(ConnectionConfiguration configuration)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException("configuration");
            }

            // Only a cancelled source is replaced, so collectors created before a first Connect
            // keep a token that is still live.
            if (m_tokenSource.IsCancellationRequested)
            {
                m_tokenSource = new CancellationTokenSource();
            }

            m_connection = m_connectionFactory.Create();

            IProxyClient proxyClient;
            if (TryCreateProxyClient(configuration, out proxyClient))
            {
                m_connection.Proxy = proxyClient;
            }

            // The handlers are attached before the connection is opened and are only detached
            // again in Disconnect.
            m_connection.OnMessage += OnMessageReceived;
            m_connection.OnError += OnError;
            m_connection.KeepAliveInterval = configuration.KeepAliveInterval;

            m_connection.Connect(configuration.Host, configuration.Port, configuration.ConnectionTimeout);
            // Registration happens only after Connect returns, so if it throws, the client is not
            // in the aggregator, but m_connection stays set with handlers attached, and a later
            // Disconnect still cleans it up.
            m_aggregator.AddClient(this);
        }

        public void Disconnect()
        {
            // The public overload always raises OnConnectionClosed, while subclasses can call
            // Disconnect(false) to clean up without notifying.
            Disconnect(true);
        }

        public virtual void Write(Request request)
        {
            m_connection.Send(m_messageBuilder.Build(request));
        }

        public virtual void Write(PushDown push)
        {
            m_connection.Send(m_messageBuilder.Build(push));
        }

        public void AddListener(IMessageListener listener, IMessageFilter filter)
        {
            if (listener == null)
            {
                throw new ArgumentNullException("listener");
            }
            // A null filter is allowed; the wrapper then passes every message to the listener.
            var wrapper = new MessageListenerWrapper(listener, filter);
            lock (m_listeners)
            {
                m_listeners.Add(listener, wrapper);
            }
        }

        public void RemoveListener(IMessageListener listener)
        {
            if (listener == null)
            {
                throw new ArgumentNullException("listener");
            }
            lock (m_listeners)
            {
                m_listeners.Remove(listener);
            }
        }

        /// <summary>
        /// Throws once a Disconnect or connection error has cancelled the token, until the next Connect.
        /// </summary>
        public MessageCollector CreateCollector(IMessageFilter filter)
        {
            if (m_tokenSource.IsCancellationRequested)
            {
                throw new InvalidOperationException();
            }

            // The collector holds the current token, so a later Cancel in Disconnect or OnError
            // reaches it.
            var collector = new MessageCollector(this, filter, m_tokenSource.Token);
            lock (m_collectors)
            {
                m_collectors.Add(collector);
            }

            return collector;
        }

        public void RemoveCollector(MessageCollector collector)
        {
            lock (m_collectors)
            {
                m_collectors.Remove(collector);
            }
        }

        protected virtual void Disconnect(bool notify)
        {
            // After the first Disconnect sets m_connection to null, repeated calls return here and
            // do nothing.
            if (m_connection == null)
            {
                return;
            }

            // The finally block runs the full cleanup even if Cancel, StopCollectors or the
            // connection's own Disconnect throws.
            try
            {
                // Signal all collectors that are waiting, and prevent the creation of new collectors.
                m_tokenSource.Cancel();
                StopCollectors();

                // Demand user to disconnect. If it fails, at least we should be able to gracefully cleanup.
                m_connection.Disconnect(1000);
            }
            finally
            {
                // Collector should be cleaned up after the connection.        
                // Garbage collector should perform well here since collectors are not keeping any reference  
                // to a client instance. We don't want to send a AutoResetEvent signal because it would likely  
                // to cause a ObjectDisposedException since they're inside a using(...) statement.
                m_collectors.Clear();

                // Listeners should be cleaned up too. 
                m_listeners.Clear();

                // The handlers are detached before the connection is destroyed, so a connection
                // the factory reuses does not call back into this client.
                m_connection.OnError -= OnError;
                m_connection.OnMessage -= OnMessageReceived;

                // Remove client from aggregator...
                m_aggregator.RemoveClient(this);

                // Notify user that connection is cleaned up.
                if (notify && OnConnectionClosed != null)
                {
                    OnConnectionClosed(this, EventArgs.Empty);
                }

                // Return the connection to the connection factory.
                m_connectionFactory.Destroy(m_connection);
                // Setting the field to null is what makes Connected false and the guard at the top
                // of this method return early.
                m_connection = null;
            }
        }

        /// <summary>
        /// Collectors run on the connection's event thread while it holds the list lock, so a slow
        /// collector delays delivery of later messages.
        /// </summary>
        protected virtual void OnMessageReceived(object sender, TcpMessageEventArgs<ClientMessageUp> e)
        {
            ClientMessageUp message = e.Message;

            // Deliver message to collectors.
            lock (m_collectors)
            {
                foreach (MessageCollector collector in m_collectors)
                {
                    collector.ProcessMessage(message);    
                }
            }

            // Each message gets its own task, so listeners can see two messages at once or in a
            // different order from how they arrived.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // Deliver message to listeners.
                    DeliverToListeners(message);
                }
                catch (Exception e1)
                {
                    // An exception from one listener ends delivery of that message to the rest of
                    // the snapshot, and it is only logged here.
                    Logger.Error("DeliverToListeners ERROR", e1);
                }
            });
        }

        /// <summary>
        /// Unlike Disconnect, this leaves handlers attached, listeners registered, the aggregator
        /// entry in place and m_connection set; a later Disconnect passes its null guard and does
        /// that cleanup.
        /// </summary>
        protected virtual void OnError(object sender, TcpErrorEventArgs e)
        {
            Logger.ErrorFormat("An error occurred in Protobuf connection: '{0}'. Cause: {1}", 
                m_connection, e.Error);
            try
            {
                // Signal all collectors that are waiting, and prevent the creation of new collectors.
                m_tokenSource.Cancel();
                StopCollectors();
            }
            catch
            {
                // Fail safe
            }
                     
            // The collectors are dropped even if cancelling or waiting above failed.
            m_collectors.Clear();

            // OnConnectionClosedOnError is raised here instead of OnConnectionClosed, so an error
            // path that is never followed by Disconnect notifies only through this event.
            if (OnConnectionClosedOnError != null)
            {
                OnConnectionClosedOnError(this, new ErrorEventArgs(e.Error));
            }
        }

        /// <summary>
        /// The handles are copied under the lock and waited on outside it, so collectors can still
        /// take the lock while they shut down.
        /// </summary>
        private void StopCollectors()
        {
            WaitHandle[] handles;
            lock (m_collectors)
            {
                // Unblock all threads waiting on a collector.
                handles = m_collectors.Select(x => x.WaitHandle).OfType<WaitHandle>().ToArray();
            }

            try
            {
                if (handles.Length > 0)
                {
                    // Waits up to 500 ms for every handle to be signalled, and a timeout is
                    // ignored. WaitHandle.WaitAll throws for more than 64 handles or when called
                    // on an STA thread, and those exceptions are logged below.
                    WaitHandle.WaitAll(handles, TimeSpan.FromMilliseconds(500));
                }
            }
            catch (Exception e)
            {
                Logger.WarnFormat(
                    "Unable to wait for collectors to shutdown. Cause: {0}.",
                    e.Message);
            }
        }

        private void DeliverToListeners(ClientMessageUp message)
        {
            MessageListenerWrapper[] listeners;
            lock (m_listeners)
            {
                // A snapshot lets listeners add or remove listeners during Notify without changing
                // the dictionary being enumerated, and no lock is held while listener code runs.
                listeners = m_listeners.Values.ToArray();
            }

            // Deliver to registered message listeners.
            foreach (MessageListenerWrapper listener in listeners)
            {
                listener.Notify(message);
            }
        }

        private static bool TryCreateProxyClient(ConnectionConfiguration configuration, out IProxyClient client)
        {
            client = null;

            // With no proxy configured, client stays null and the method returns false, so Connect
            // leaves the connection's proxy untouched.
            if (configuration.Proxy != null)
            {
                client = ProxyClientFactory.Create(configuration.Proxy.ProxyType,
                    configuration.Proxy.ProxyHost, configuration.Proxy.ProxyPort);
                // The credentials are copied from the configuration exactly as given, including
                // nulls.
                client.Username = configuration.Proxy.ProxyUsername;
                client.Password = configuration.Proxy.ProxyPassword;
            }

            return (client != null);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the connection is disposed here; aggregator removal, event detaching and returning
        /// the connection to the factory happen only in Disconnect.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing && m_connection != null)
            {
                m_connection.Dispose();
            }
        }

        #endregion

        #region MessageListenerWrapper

        /// <summary>
        /// Copies of this struct in the delivery snapshot share the same listener and filter
        /// references.
        /// </summary>
        protected struct MessageListenerWrapper
        {
            public readonly IMessageListener Listener;
            public readonly IMessageFilter Filter;

            public MessageListenerWrapper(IMessageListener listener, IMessageFilter filter)
            {
                Listener = listener;
                Filter = filter;
            }

            public void Notify(ClientMessageUp message)
            {
                // A null filter accepts every message, and a non-null filter must accept a message
                // before the listener sees it.
                if (Filter != null && !Filter.Accept(message))
                {
                    return;
                }

                Listener.Process(message);
            }
        }

        #endregion
    }
}
