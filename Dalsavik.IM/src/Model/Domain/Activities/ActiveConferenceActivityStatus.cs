namespace Dalsavik.IM.Model.Domain.Activities
{
    /// <summary>
    /// REACHABLE: live and joinable; JOINED: this user is in it; ONAIR: it is going on; DEAD: it
    /// has ended. Joined and Missed are JOINED and REACHABLE under the names the history loader uses.
    /// </summary>
    public enum ActiveConferenceActivityStatus
    {
        REACHABLE,
        JOINED,
        ONAIR,
        DEAD,

        Joined = JOINED,
        Missed = REACHABLE
    }
}
