using System;

namespace Dalsavik.IM.Engine.Monitoring
{
    /// <summary>
    /// Marks a public method taking one monitor event; the monitoring facility subscribes it when
    /// its component is created.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class MonitorAttribute : Attribute
    {
    }
}
