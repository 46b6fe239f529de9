namespace Dalsavik.IM.Model.Domain.Activities
{
    /// <summary>
    /// An invitee with an account here.
    /// </summary>
    public interface IScheduledDalsavikParticipant : IScheduledParticipant
    {
        IBaseProfile UserProfile { get; }
    }
}
