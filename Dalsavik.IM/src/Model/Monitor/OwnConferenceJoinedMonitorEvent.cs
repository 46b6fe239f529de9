using System;

namespace Dalsavik.IM.Model.Monitor
{
    /// <summary>
    /// Carries only the id of a conference the local user joined.
    /// </summary>
    internal class OwnConferenceJoinedMonitorEvent : Engine.Monitoring.IMonitorEvent
    {
        public Guid ConferenceId { get; set; }
    }
}
