/*
 * Event payload carrying the single contact the event concerns.
 */
using System;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Events
{
    internal class ContactEventArgs : EventArgs
    {
        public Contact Contact { get; set; }
    }
}
