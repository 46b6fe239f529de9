using System;

namespace Dalsavik.IM.Engine.EventBroker
{
    /// <summary>
    /// Marks a public event whose raises go to the methods subscribed to the same topic.
    /// </summary>
    [AttributeUsage(AttributeTargets.Event)]
    public class PublishesAttribute : Attribute
    {
        public PublishesAttribute(string topic)
        {
            Topic = topic;
        }

        public string Topic { get; private set; }
    }
}
