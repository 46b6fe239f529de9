namespace Dalsavik.IM.Model.Notifications
{
    /// <summary>
    /// Tells that the sender changed in place and should be read again; carries nothing.
    /// </summary>
    public class ReloadNotification : INotification
    {
    }
}
