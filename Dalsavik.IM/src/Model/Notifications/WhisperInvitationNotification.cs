/*
 * Carries one IWhisperInvitation as an INotification payload, and the readonly field keeps the
 * reference given to the constructor.
 */
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Notifications
{
    /// <summary>
    /// Immutable whisper invitation payload.
    /// </summary>
    public class WhisperInvitationNotification : INotification
    {
        private readonly IWhisperInvitation m_invitation;

        public WhisperInvitationNotification(IWhisperInvitation invitation)
        {
            // Stored as given, so a null invitation reaches Invitation unchanged.
            m_invitation = invitation;
        }

        public IWhisperInvitation Invitation
        {
            get { return m_invitation; }
        }
    }
}
