namespace Dalsavik.IM.Model.Domain
{
    /// <summary>
    /// Presence shown for a user; OFFLINE is the default.
    /// </summary>
    public enum PresenceType
    {
        OFFLINE,
        AVAILABLE,
        BUSY,
        AWAY,
        HIDDEN
    }
}
