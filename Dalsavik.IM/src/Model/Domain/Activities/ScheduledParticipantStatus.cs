/*
 * Reply of an invitee: pending, accepted or declined.
 */
namespace Dalsavik.IM.Model.Domain.Activities
{
    public enum ScheduledParticipantStatus
    {
        Pending,
        Accepted,
        Declined
    }
}
