using System;

namespace Dalsavik.IM.Model.Monitor
{
    /// <summary>
    /// Defines the <see cref="AuthenticatedMonitorEvent" />
    /// </summary>
    internal class AuthenticatedMonitorEvent : Engine.Monitoring.IMonitorEvent
    {
        /// <summary>
        /// Gets or sets the UserId.
        /// </summary>
        public Guid UserId { get; set; }
    }
}
