/*
 * Monitor event that pairs a Conference with the ContactInvitation entries for the guests invited
 * to it.
 */
using System.Collections.Generic;
using Dalsavik.IM.Model.Domain.Conferences;

namespace Dalsavik.IM.Model.Monitor
{
    internal class InvitationSentMonitorEvent : Engine.Monitoring.IMonitorEvent
    {
        public Conference Conference { get; set; }

        public IEnumerable<Domain.ContactInvitation> Guests { get; set; }
    }
}
