using System;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Events
{
    /// <summary>
    /// Carries the contact request received.
    /// </summary>
    internal class SubscriptionEventArgs : EventArgs
    {
        public Subscription Subscription { get; set; }
    }
}
