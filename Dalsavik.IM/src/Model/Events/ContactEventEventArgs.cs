/*
 * Event payload carrying a batch of events for a contact.
 */
using System;
using System.Collections.Generic;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Events
{
    internal class ContactEventEventArgs : EventArgs
    {
        public IEnumerable<IEvent> Events { get; internal set; }
    }
}
