/*
 * Monitor event that carries the Conference object of a joined conference.
 */
using Dalsavik.IM.Model.Domain.Conferences;

namespace Dalsavik.IM.Model.Monitor
{
    internal class ConferenceJoinedMonitorEvent : Engine.Monitoring.IMonitorEvent
    {
        public Conference Conference { get; set; }
    }
}
