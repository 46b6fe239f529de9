/*
 * Monitor event that holds an invited contact's Guid together with a mail address string.
 */
using System;

namespace Dalsavik.IM.Model.Monitor
{
    internal class ContactInvitedMonitorEvent : Engine.Monitoring.IMonitorEvent
    {
        public Guid ContactId { get; set; }
        public string ContactMail { get; set; }
    }
}
