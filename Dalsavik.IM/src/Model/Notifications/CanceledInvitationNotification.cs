/*
 * Notification that says why an invitation was cancelled, as one CancelationMotive value fixed at
 * construction.
 */
namespace Dalsavik.IM.Model.Notifications
{
    public class CanceledInvitationNotification : INotification
    {
        public enum CancelationMotive
        {
            Joined,
            JoinedOnOtherDevice,
            DeclinedOnOtherDevice,
            ConferenceCancled
        }

        private readonly CancelationMotive m_CancelationMotive;

        public CanceledInvitationNotification(CancelationMotive movite)
        {
            m_CancelationMotive = movite;
        }

        /// <summary>
        /// Although it is named Invitation, this property returns the cancellation motive, not an
        /// invitation object.
        /// </summary>
        public CancelationMotive Invitation
        {
            get { return m_CancelationMotive; }
        }
    }
}
