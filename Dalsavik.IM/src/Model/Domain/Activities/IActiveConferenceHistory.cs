/*
 * History entry for a conference still running, identified by a Guid. Subscribers follow its
 * status and its newly invited users through the two events, and SwitchInto reports a conference
 * result through its callback.
 */
using System;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Results;

namespace Dalsavik.IM.Model.Domain.Activities
{
    /// <summary>
    /// A live conference; status and invited users change through events.
    /// </summary>
    public interface IActiveConferenceHistory : IConferenceHistory
    {
        event EventHandler<NotificationEventArgs<ActivityStatusNotification>> OnStatusUpdated;
        event EventHandler<NotificationEventArgs<ShortProfileNotification>> OnNewInvitedUser;
        Guid Id { get; }
        ActiveConferenceActivityStatus Status { get; }
        void SwitchInto(Action<ExecutionCallback<ConferenceResult>> callback);
    }
}
