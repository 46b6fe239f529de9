/*
 * Event payload carrying the single group the event concerns.
 */
using System;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Events
{
    internal class GroupEventArgs : EventArgs
    {
        public Group Group { get; set; }
    }
}
