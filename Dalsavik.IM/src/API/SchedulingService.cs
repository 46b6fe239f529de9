/*
 * Loads scheduled conferences, creates new ones, and narrows broker activity events down to the
 * scheduled-conference ones. Loading skips the request executor: it queries the conference
 * activity repository on a task and reports either the found activities or the exception through
 * the callback. Creation packs all its arguments into one request for the executor. The two
 * handlers take the same ActivityAdded and ActivityDeleted topics as the activity service and
 * re-raise only histories that implement IScheduledConferenceHistory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Dalsavik.IM.Engine;
using Dalsavik.IM.Engine.EventBroker;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Domain.Activities;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Results;
using System.Threading.Tasks;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Events;
using log4net;
using Dalsavik.IM.Repositories;

namespace Dalsavik.IM.API
{
	internal class SchedulingService : ISchedulingService
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(SchedulingService));


        private readonly Services.IRequestExecutor m_executor;
        private readonly IConferenceActivityRepository m_conferenceActivityRepository;



        public SchedulingService(Services.IRequestExecutor executor, IConferenceActivityRepository conferenceActivityRepository)
        {
            m_executor = executor;
            m_conferenceActivityRepository = conferenceActivityRepository;
        }




        public event EventHandler<NotificationEventArgs<ScheduleNotification>> OnScheduleAdded;


        public event EventHandler<NotificationEventArgs<ScheduleNotification>> OnScheduleDeleted;




        public void LoadScheduledConferences(Action<ExecutionCallback<ScheduledLoadedResult>> callback)
        {
            // The callback runs on the task's thread, not the caller's, and this method returns
            // before the query finishes.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    var result = new ScheduledLoadedResult() { Scheduleds = m_conferenceActivityRepository.FindAllScheduledActivities() };

                    callback(new ExecutionCallback<ScheduledLoadedResult>(result));
                }
                catch(Exception ex)
                {
                    // A failure is logged and then handed to the callback wrapped in
                    // ExceptionInfo, so a failed query still reaches the caller through the
                    // callback instead of being thrown.
                    Logger.Error("LoadScheduledConferences ERROR", ex);

                    callback(new ExecutionCallback<ScheduledLoadedResult>(new Dalsavik.IM.Engine.Execution.ExceptionInfo(ex)));
                }
            });
        }


        public void CreateScheduledConference(
            string meetId, Guid meetingId, IEnumerable<Guid> guests, IEnumerable<string> emails, string title, string description, 
            DateTime startAt, TimeSpan duration, string schedule, 
            Action<ExecutionCallback> callback)
        {
            // No argument is checked here; meetId, meetingId and the guest lists are copied as
            // given, and the callback carries no result value.
            var request = new ScheduledConferenceRequest
            { 
                MeetID = meetId,
                MeetingId = meetingId,
                UserIds = guests, Emails = emails,
                Title = title,
                Description = description,
                StartAt = startAt, Duration = duration,
                Schedule = schedule
            };

            m_executor.DispatchAsync(request, callback);
        }



        [SubscribesTo("ActivityAdded")]
        public void ScheduleAdded(object sender, ActivityEventArgs e)
        {
            // A history that is null or of another activity type fails the is test, so nothing is
            // raised for it even when subscribers exist.
            if (OnScheduleAdded != null && e.History is IScheduledConferenceHistory)
                OnScheduleAdded(this, new NotificationEventArgs<ScheduleNotification>(new ScheduleNotification(e.History as IScheduledConferenceHistory)));
        }

        [SubscribesTo("ActivityDeleted")]
        public void ScheduleDeleted(object sender, ActivityEventArgs e)
        {
            if (OnScheduleDeleted != null && e.History is IScheduledConferenceHistory)
                OnScheduleDeleted(this, new NotificationEventArgs<ScheduleNotification>(new ScheduleNotification(e.History as IScheduledConferenceHistory)));
        }
    }
}
