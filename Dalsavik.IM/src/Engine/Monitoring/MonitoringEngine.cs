/*
 * Keeps one instance-and-method pair per public [Monitor] method that takes a single
 * IMonitorEvent, and hands each published event to every pair whose parameter type accepts the
 * event's runtime type. Subscribe and Publish share the list under a lock. Publish copies the
 * matching pairs first and invokes them outside the lock, so a handler that subscribes does not
 * change the list being walked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Dalsavik.IM.Engine.Monitoring
{
    /// <summary>
    /// Keeps the [Monitor] methods of the subscribed instances, keyed by their parameter type.
    /// </summary>
    internal class MonitoringEngine : IMonitoringEngine
    {
        private readonly List<KeyValuePair<object, MethodInfo>> m_subscribers = new List<KeyValuePair<object, MethodInfo>>();

        /// <summary>
        /// Subscribes the public [Monitor] methods of the instance, inherited ones included.
        /// </summary>
        public void Subscribe(object instance)
        {
            // The true flag also finds the attribute on overridden base methods; a method failing
            // any of the three tests is ignored.
            IEnumerable<MethodInfo> methods = instance.GetType()
                .GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .Where(m => Attribute.IsDefined(m, typeof(MonitorAttribute), true)
                            && m.GetParameters().Length == 1
                            && typeof(IMonitorEvent).IsAssignableFrom(m.GetParameters()[0].ParameterType));
            lock (m_subscribers)
            {
                foreach (MethodInfo method in methods)
                    m_subscribers.Add(new KeyValuePair<object, MethodInfo>(instance, method));
            }
        }

        public void Publish<T>(T monitorEvent) where T : IMonitorEvent
        {
            KeyValuePair<object, MethodInfo>[] subscribers;
            lock (m_subscribers)
            {
                // Matching uses the runtime type, so a method taking IMonitorEvent itself receives
                // every event.
                subscribers = m_subscribers
                    .Where(s => s.Value.GetParameters()[0].ParameterType.IsInstanceOfType(monitorEvent))
                    .ToArray();
            }
            foreach (KeyValuePair<object, MethodInfo> subscriber in subscribers)
            {
                try
                {
                    subscriber.Value.Invoke(subscriber.Key, new object[] { monitorEvent });
                }
                catch (TargetInvocationException ex)
                {
                    // Unwraps the reflection wrapper and rethrows the handler's own exception with
                    // its stack trace; later subscribers are then not called.
                    ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                }
            }
        }
    }
}
