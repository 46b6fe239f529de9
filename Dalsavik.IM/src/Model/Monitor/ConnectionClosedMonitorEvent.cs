using Dalsavik.IM.Engine.Monitoring;
using System;

namespace Dalsavik.IM.Model.Monitor
{
    /// <summary>
    /// Defines the <see cref="ConnectionClosedMonitorEvent" />
    /// </summary>
    internal class ConnectionClosedMonitorEvent : IMonitorEvent
    {
        /// <summary>
        /// Gets or sets the Exception.
        /// </summary>
        public Exception Exception { get; set; }
    }
}
