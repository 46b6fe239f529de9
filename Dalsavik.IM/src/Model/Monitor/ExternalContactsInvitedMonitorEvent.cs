/*
 * Monitor event that bundles three separate sequences: requests to external networks, requests
 * sent by mail, and Contact objects. Each is a settable property and stays null until someone
 * assigns it.
 */
using System.Collections.Generic;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Monitor
{
    internal class ExternalContactsInvitedMonitorEvent : Engine.Monitoring.IMonitorEvent
    {
        public IEnumerable<RequestedExternalEvent> ExternalRequests { get; set; }
        public IEnumerable<RequestedByMailContactEvent> ByMailRequests { get; set; }
        public IEnumerable<Contact> Contacts { get; set; }
    }
}
