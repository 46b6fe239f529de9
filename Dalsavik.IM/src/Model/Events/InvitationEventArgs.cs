/*
 * Event payload pairing an invitation with its date.
 */
using System;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Events
{
    internal class InvitationEventArgs : EventArgs
    {
        public DateTime Date { get; set; }
        public Invitation Invitation { get; set; }
    }
}
