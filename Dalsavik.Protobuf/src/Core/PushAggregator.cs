/*
 * Routes pushes from clients to typed subscribers. AddClient registers this object on a client
 * with a PushFilter, after which Process hands each PushUp to every IPushListener. Those listeners
 * convert the push and call Publish on this object, which delivers the result to each subscriber
 * implementing IPushHandler of that type. Subscribers are held only by weak reference, so
 * subscribing does not keep them alive, and collected entries are pruned during Publish. Every
 * access to the subscriber list takes a lock on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using Pelmevel.DotNETKit.Enumerable;
using Dalsavik.Protobuf.Extensions;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Model.Filters;
using Dalsavik.Protobuf.Protocol;
using Exception = System.Exception;

namespace Dalsavik.Protobuf.Core
{
    internal class PushAggregator
        : IPushAggregator
        , IPushPublisher
        , IMessageListener
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(PushAggregator));
        private readonly IEnumerable<IPushListener> m_listeners;
        private readonly List<WeakReference> m_subscribers = new List<WeakReference>();

        public PushAggregator(IEnumerable<IPushListener> listeners)
        {
            m_listeners = listeners;
        }

        public void AddClient(IProtobufClient client)
        {
            if (client == null)
                throw new ArgumentNullException("client");
            client.AddListener(this, new PushFilter());
        }

        public void RemoveClient(IProtobufClient client)
        {
            if (client == null) throw new ArgumentNullException("client");
            client.RemoveListener(this);
        }

        public void Subscribe(object instance)
        {
            lock (m_subscribers)
            {
                // Object == compares references, so the same instance is never listed twice, while
                // an equal but distinct object is added.
                if (m_subscribers.Any(x => x.Target == instance))
                {
                    return;
                }
                Logger.DebugFormat("Subscribing {0}", instance);
                m_subscribers.Add(new WeakReference(instance));
            }
        }

        public void Unsubscribe(object instance)
        {
            lock (m_subscribers)
            {
                // Removes only the first match, which is enough because Subscribe never adds the
                // same instance twice.
                var weakReference = m_subscribers.FirstOrDefault(reference => reference.Target == instance);
                if (weakReference != null)
                {
                    m_subscribers.Remove(weakReference);
                }
            }
        }

        public void Publish<TPush>(TPush push)
        {
            WeakReference[] copy;
            // Handlers run on a snapshot outside the lock, so they can subscribe or unsubscribe
            // while a publish is in progress.
            lock (m_subscribers) copy = m_subscribers.ToArray();
            var deadReferences = new List<WeakReference>();
            foreach (var reference in copy)
            {
                // For example, with A handling string, B handling int and C already collected,
                // Publish("x") calls A, skips B and prunes C.
                var handler = reference.Target as IPushHandler<TPush>;
                if (handler != null)
                {
                    try
                    {
                        Logger.DebugFormat("Publishing {0} to {1}.", push, handler);
                        handler.Handle(push);
                    }
                    catch(Exception e)
                    {
                        // Handler failures are logged and swallowed so the remaining subscribers
                        // still receive the push.
                        Logger.ErrorFormat("Failure in push handler {0} : {1}", handler.GetType().Name, e.Message);
                        Logger.ErrorFormat("Failure in push handler push : {0} : {1}", push.GetType().Name, push);
                        Logger.ErrorFormat("Failure in push handler Exception : {0} ", e);
                    }
                }
                else if(!reference.IsAlive)
                {
                    deadReferences.Add(reference);
                }
            }
            if(deadReferences.Count>0)
            {
                lock (m_subscribers) deadReferences.Apply(x => m_subscribers.Remove(x));
            }
        }

        public void Process(ClientMessageUp message)
        {
            var push = message.PushUp;
            Logger.DebugFormat("Received push: {0}. Trying to propagate to: {1} listener(s)",
                push.ToDisplayableOutput(), m_listeners.Count());
            // An exception from a listener leaves Process and skips the listeners after it.
            foreach (var listener in m_listeners)
            {
                listener.HandlePush(this, push);
            }
        }
    }
}
