namespace Dalsavik.IM.Model.Domain
{
    /// <summary>
    /// A contact request this user sent in the application to Profile.
    /// </summary>
    public interface IRequestedInAppContactEvent : IRequestedInvitationEvent
    {
        IShortProfile Profile { get; }
    }
}
