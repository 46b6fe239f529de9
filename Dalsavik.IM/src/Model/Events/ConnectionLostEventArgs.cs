/*
 * Event payload carrying the details of a lost connection.
 */
using System;
using Dalsavik.IM.Model.Domain.Error;

namespace Dalsavik.IM.Model.Events
{
    internal class ConnectionLostEventArgs : EventArgs
    {
        public ConnectionLost ConnectionLost { get; set; }
    }
}
