namespace Dalsavik.IM.Model.Domain.Activities
{
    /// <summary>
    /// An invitee known only by email.
    /// </summary>
    public interface IScheduledExternalParticipant : IScheduledParticipant
    {
    }
}
