/*
 * Invitee of a scheduled conference, with email and reply status.
 */
namespace Dalsavik.IM.Model.Domain.Activities
{
    public interface IScheduledParticipant
    {
        ScheduledParticipantStatus Status { get; }
        string Email { get; }
    }
}
