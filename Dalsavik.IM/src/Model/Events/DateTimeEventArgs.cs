/*
 * Event payload carrying one date for the raised event.
 */
using System;

namespace Dalsavik.IM.Model.Events
{
    internal class DateTimeEventArgs : EventArgs
    {
        public DateTime Date { get; set; }
    }
}
