/*
 * Wires events to methods through string topics. Register scans an object's public instance events
 * and methods: it attaches a Forwarder to each event tagged with a publish topic and records each
 * method tagged with a subscribe topic. A raised event reaches Forwarder.Forward, which calls
 * Publish, and Publish invokes the subscribers recorded for that topic in registration order.
 * Nothing in this class removes a subscriber, so registered instances stay referenced by the
 * broker.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Dalsavik.IM.Engine.EventBroker
{
    /// <summary>
    /// Joins [Publishes] events to [SubscribesTo] methods by topic, whatever the order in which
    /// publishers and subscribers are registered. Events reach subscribers on the raising thread.
    /// </summary>
    internal class TopicBroker
    {
        /// <summary>
        /// Maps each topic to the (instance, method) pairs subscribed to it, and is guarded by
        /// locking on itself.
        /// </summary>
        private readonly Dictionary<string, List<KeyValuePair<object, MethodInfo>>> m_subscribers =
            new Dictionary<string, List<KeyValuePair<object, MethodInfo>>>();

        public void Register(object instance)
        {
            Type type = instance.GetType();
            // Publishers are hooked up at once. Publish looks up the list on every raise, so a
            // subscriber registered later still receives subsequent raises.
            foreach (EventInfo publisher in type.GetEvents(BindingFlags.Public | BindingFlags.Instance))
            {
                foreach (PublishesAttribute attribute in publisher.GetCustomAttributes(typeof(PublishesAttribute), true))
                {
                    Forwarder forwarder = new Forwarder(this, attribute.Topic);
                    // CreateDelegate binds Forward to the event's own handler type. Binding works
                    // only when that type's two parameters are reference types assignable to
                    // object, as with EventHandler<T> for a class T.
                    publisher.AddEventHandler(instance, Delegate.CreateDelegate(publisher.EventHandlerType, forwarder, Forwarder.Method));
                }
            }
            foreach (MethodInfo subscriber in type.GetMethods(BindingFlags.Public | BindingFlags.Instance))
            {
                foreach (SubscribesToAttribute attribute in subscriber.GetCustomAttributes(typeof(SubscribesToAttribute), true))
                {
                    lock (m_subscribers)
                    {
                        List<KeyValuePair<object, MethodInfo>> list;
                        if (!m_subscribers.TryGetValue(attribute.Topic, out list))
                            m_subscribers[attribute.Topic] = list = new List<KeyValuePair<object, MethodInfo>>();
                        // Each registered instance adds its own entry, so two instances of one
                        // type give two calls per publish.
                        list.Add(new KeyValuePair<object, MethodInfo>(instance, subscriber));
                    }
                }
            }
        }

        private void Publish(string topic, object sender, object args)
        {
            KeyValuePair<object, MethodInfo>[] subscribers;
            lock (m_subscribers)
            {
                List<KeyValuePair<object, MethodInfo>> list;
                if (!m_subscribers.TryGetValue(topic, out list))
                    return;
                // Copying under the lock lets subscribers run without holding it, so a subscriber
                // may register more objects or publish again without deadlocking or altering this
                // loop.
                subscribers = list.ToArray();
            }
            foreach (KeyValuePair<object, MethodInfo> subscriber in subscribers)
            {
                try
                {
                    // Reflection wraps a subscriber's exception in TargetInvocationException. The
                    // rethrow below restores the original exception with its stack trace, and the
                    // remaining subscribers then miss this event.
                    subscriber.Value.Invoke(subscriber.Key, new[] { sender, args });
                }
                catch (TargetInvocationException ex)
                {
                    ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                }
            }
        }

        /// <summary>
        /// The handler added to one published event: it passes (sender, args) on under its topic.
        /// </summary>
        private class Forwarder
        {
            /// <summary>
            /// Looked up once by name, so Forward must stay public and keep this name for GetMethod
            /// to find it.
            /// </summary>
            public static readonly MethodInfo Method = typeof(Forwarder).GetMethod("Forward");

            private readonly TopicBroker m_broker;
            private readonly string m_topic;

            public Forwarder(TopicBroker broker, string topic)
            {
                m_broker = broker;
                m_topic = topic;
            }

            public void Forward(object sender, object args)
            {
                m_broker.Publish(m_topic, sender, args);
            }
        }
    }
}
