/*
 * Monitor event that names, by Guid only, the conference a call is received for.
 */
using System;

namespace Dalsavik.IM.Model.Monitor
{
    internal class ConferenceReciveCallMonitorEvent : Engine.Monitoring.IMonitorEvent
    {
        public Guid ConferenceId { get; set; }
    }
}
