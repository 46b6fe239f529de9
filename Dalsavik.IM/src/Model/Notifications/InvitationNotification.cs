/*
 * Notification that wraps an IInvitation and exposes it through a public property typed as the
 * interface.
 */
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Notifications
{
    public class InvitationNotification : INotification
    {
        private readonly IInvitation m_invitation;

        public InvitationNotification(IInvitation invitation)
        {
            m_invitation = invitation;
        }

        public IInvitation Invitation
        {
            get { return m_invitation; }
        }

        internal Invitation InternalInvitation
        {
            // Internal view of the same object as the concrete Invitation type. It yields null
            // when the wrapped instance is some other IInvitation implementation.
            get { return Invitation as Invitation; }
        }
    }
}
