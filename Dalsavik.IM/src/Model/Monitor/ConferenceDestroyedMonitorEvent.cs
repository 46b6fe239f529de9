/*
 * Monitor event that names a destroyed conference only by its Guid.
 */
using System;

namespace Dalsavik.IM.Model.Monitor
{
    internal class ConferenceDestroyedMonitorEvent : Engine.Monitoring.IMonitorEvent
    {
        public Guid ConferenceId { get; set; }
    }
}
