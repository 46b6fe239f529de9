/*
 * Event payload carrying the history of an activity.
 */
using System;
using Dalsavik.IM.Model.Domain.Activities;

namespace Dalsavik.IM.Model.Events
{
    internal class ActivityEventArgs : EventArgs
    {
        public IHistory History { get; set; }
    }
}
