using System;

namespace Dalsavik.IM.Engine.EventBroker
{
    /// <summary>
    /// Marks a public method (object sender, TArgs e) that receives the events published under
    /// the topic.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class SubscribesToAttribute : Attribute
    {
        public SubscribesToAttribute(string topic)
        {
            Topic = topic;
        }

        public string Topic { get; private set; }
    }
}
