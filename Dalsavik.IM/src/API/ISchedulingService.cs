/*
 * Declares listing and creating scheduled conferences, plus events for added and deleted
 * schedules.
 */
using System;
using System.Collections.Generic;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Results;

namespace Dalsavik.IM.API
{
    /// <summary>
    /// Scheduled conferences.
    /// </summary>
    public interface ISchedulingService
    {
        event EventHandler<NotificationEventArgs<ScheduleNotification>> OnScheduleAdded;
        event EventHandler<NotificationEventArgs<ScheduleNotification>> OnScheduleDeleted;

        void LoadScheduledConferences(Action<ExecutionCallback<ScheduledLoadedResult>> callback);

        /// <summary>
        /// Takes both a string meetId and a Guid meetingId, guests by Guid and by e-mail, a start
        /// time with a duration, and a schedule string. Only an untyped callback reports the
        /// outcome.
        /// </summary>
        void CreateScheduledConference(string meetId, Guid meetingId, IEnumerable<Guid> guests, IEnumerable<string> emails, string title, string description, DateTime startAt, TimeSpan duration, string schedule, Action<ExecutionCallback> callback);
    }
}
