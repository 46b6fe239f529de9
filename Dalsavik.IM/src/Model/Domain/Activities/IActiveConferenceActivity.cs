/*
 * Describes the public view of a running conference: its id, its status, notifications for status
 * changes and new invitees, and a request to switch into it.
 */
#region

using System;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Results;

#endregion

namespace Dalsavik.IM.Model.Domain.Activities
{
    public interface IActiveConferenceActivity : IConferenceActivity
    {
        event EventHandler<NotificationEventArgs<ActivityStatusNotification>> OnStatusUpdated;
        event EventHandler<NotificationEventArgs<ShortProfileNotification>> OnNewInvitedUser;
        Guid Id { get; }
        ActiveConferenceActivityStatus Status { get; }
        void SwitchInto(Action<ExecutionCallback<ConferenceResult>> callback);
    }
}
