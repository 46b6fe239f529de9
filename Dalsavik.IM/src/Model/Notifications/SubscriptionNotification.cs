/*
 * Carries one ISubscription as an INotification payload, and the readonly field keeps the same
 * reference for the object's lifetime.
 */
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Notifications
{
    /// <summary>
    /// Immutable contact request payload.
    /// </summary>
    public class SubscriptionNotification : INotification
    {
        private readonly ISubscription m_subscription;

        public SubscriptionNotification(ISubscription subscription)
        {
            // Stored without a null check, so Subscription may return null.
            m_subscription = subscription;
        }

        public ISubscription Subscription
        {
            get { return m_subscription; }
        }
    }
}
