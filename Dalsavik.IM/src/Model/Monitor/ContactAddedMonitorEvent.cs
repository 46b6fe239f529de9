/*
 * Monitor event that pairs the added contact's ShortProfile with the GroupId that goes with it.
 */
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Monitor
{
    internal class ContactAddedMonitorEvent : Engine.Monitoring.IMonitorEvent
    {
        public ShortProfile Contact { get; set; }

        public GroupId GroupId { get; set; }
    }
}
