using System;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Events
{
    /// <summary>
    /// Carries the new own presence.
    /// </summary>
    internal class PresenceEventArgs : EventArgs
    {
        public PresenceType Presence { get; set; }
    }
}
