/*
 * Monitor event that carries the Conference object of a conference that was left.
 */
using Dalsavik.IM.Model.Domain.Conferences;

namespace Dalsavik.IM.Model.Monitor
{
    internal class ConferenceLeftMonitorEvent : Engine.Monitoring.IMonitorEvent
    {
        public Conference Conference { get; set; }
    }
}
