using System;
using Dalsavik.IM.Model.Notifications;

namespace Dalsavik.IM.Model.Domain.Activities
{
    /// <summary>
    /// One entry of the conference history (active, ended or scheduled).
    /// </summary>
    public interface IHistory
    {
        event EventHandler<NotificationEventArgs<ReloadNotification>> OnReloadActivity;

        /// <summary>
        /// Unique per entry and suitable for lookups and de-duplication.
        /// </summary>
        String ActivityKey { get; }
        DateTime Date { get; }
        IConferenceInfos ConferenceInfos { get; }
    }
}
