namespace Dalsavik.IM.Model.Notifications
{
    /// <summary>
    /// Marks the payloads carried by NotificationEventArgs.
    /// </summary>
    public interface INotification
    {
    }
}
