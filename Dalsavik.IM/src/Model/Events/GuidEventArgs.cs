/*
 * Event payload carrying a single identifier for the event.
 */
using System;

namespace Dalsavik.IM.Model.Events
{
    internal class GuidEventArgs : EventArgs
    {
        public Guid Guid { get; set; }
    }
}
