/*
 * Monitor event that carries the whole Contact domain object that was removed.
 */
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Monitor
{
    internal class ContactRemovedMonitorEvent : Engine.Monitoring.IMonitorEvent
    {
        public Contact Contact { get; set; }
    }
}
