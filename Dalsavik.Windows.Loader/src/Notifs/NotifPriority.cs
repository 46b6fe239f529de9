namespace Dalsavik.Windows.Loader.Notifs
{
    /// <summary>
    /// Order of the tray pop-ups: a high one takes the place of a low one on screen.
    /// </summary>
    public enum NotifPriority
    {
        low,
        high
    }
}
