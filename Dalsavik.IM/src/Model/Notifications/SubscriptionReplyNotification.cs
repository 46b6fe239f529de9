using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Notifications
{
    /// <summary>
    /// Immutable payload of the contact who accepted a request.
    /// </summary>
    public class SubscriptionReplyNotification : INotification
    {
        private readonly IContact m_contact;

        public SubscriptionReplyNotification(IContact contact)
        {
            m_contact = contact;
        }

        public IContact Contact
        {
            get { return m_contact; }
        }
    }
}
