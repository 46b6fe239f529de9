/*
 * Monitor event that carries the Conference object of a newly created conference.
 */
using Dalsavik.IM.Model.Domain.Conferences;

namespace Dalsavik.IM.Model.Monitor
{
    internal class ConferenceCreatedMonitorEvent : Engine.Monitoring.IMonitorEvent
    {
        public Conference Conference { get; set; }
    }
}
