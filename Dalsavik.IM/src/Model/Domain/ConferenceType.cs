namespace Dalsavik.IM.Model.Domain
{
    /// <summary>
    /// Kind of a conference. Chat has no protocol counterpart, so ToApi never gives it.
    /// </summary>
    public enum ConferenceType
    {
        Standard,
        Scheduled,
        Demo,
        MeetNow,
        Chat
    }
}
