/*
 * Lets callers page through meetings, find or create a meeting for a set of contacts and e-mail
 * addresses, and hear about meeting changes. Every call packs its arguments into a request object
 * and passes it with the caller's callback to the injected executor, so no method returns a result
 * directly. Three handlers bound to broker topics re-raise meeting additions, updates and
 * deletions as this service's events, with this service as the sender.
 */
using System;
using System.Collections.Generic;
using Castle.MicroKernel.Registration;
using Dalsavik.IM.Engine;
using Dalsavik.IM.Engine.EventBroker;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Domain.Meetings;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Model.Events;

namespace Dalsavik.IM.API
{
	internal class MeetingsService : IMeetingsService
    {
        private readonly Services.IRequestExecutor m_executor;


        public MeetingsService(Services.IRequestExecutor executor)
        {
            m_executor = executor;
        }


        public void LoadMeetings(IMeeting lastMeeting, Action<ExecutionCallback<MeetingsLoadedResult>> callback)
        {
            // A null last meeting loads from the start. Otherwise its id and last event time give
            // the page position; a meeting without events gives no time.
            if (lastMeeting != null)
            {
                // A meeting with events sends its Id and the TimeStamp of its LastEvent; a meeting
                // whose LastEvent is null still sends its Id, with default(DateTime) as
                // LastTimeStamp.
                var request = new LoadMeetingsRequest { LastMeetingID = lastMeeting.Id, LastTimeStamp = lastMeeting.LastEvent == null ? default(DateTime) : lastMeeting.LastEvent.TimeStamp };
                m_executor.DispatchAsync(request, callback);
            }
            else
            {
                var request = new LoadMeetingsRequest();
                m_executor.DispatchAsync(request, callback);
            }
        }



        public void GetLastMeeting(IEnumerable<Guid> contatcs, IEnumerable<string> emails, Action<ExecutionCallback<GuidResult>> callback)
        {
            // Contacts and e-mails go into the request as given, with no null or empty check here;
            // the id of the found meeting comes back as a GuidResult through the callback.
            var request = new GetMeetingFromUsersRequest { Guests = contatcs, Emails = emails };
            m_executor.DispatchAsync(request, callback);
        }



        public void CreateMeeting(IEnumerable<Guid> contatcs, IEnumerable<string> emails, bool keepHistory,  Action<ExecutionCallback<MeetingLoadedResult>> callback)
        {
            // keepHistory is copied into the request unchanged, and the new meeting is reported
            // through the callback as a MeetingLoadedResult.
            var request = new CreateMeetingFromUsersRequest { Guests = contatcs, Emails = emails, KeepHistory = keepHistory };
            m_executor.DispatchAsync(request, callback);
        }




        public event EventHandler<NotificationEventArgs<MeetingsNotification>> OnMeetingsAdded;

        public event EventHandler<NotificationEventArgs<MeetingsNotification>> OnMeetingsUpdated;

        /// <summary>
        /// Deletions carry only ids, so subscribers get an IdsNotification instead of meeting
        /// objects.
        /// </summary>
        public event EventHandler<NotificationEventArgs<IdsNotification>> OnMeetingsDeleted;



        [SubscribesTo("MeetingAdded")]
        public void MeetingsAdded(object sender, MeetingsArgs e)
        {
            if (OnMeetingsAdded != null)
                OnMeetingsAdded(this, new NotificationEventArgs<MeetingsNotification>(new MeetingsNotification(e.Meetings)));
        }

        [SubscribesTo("MeetingUpdated")]
        public void MeetingsUpdated(object sender, MeetingsArgs e)
        {
            if (OnMeetingsUpdated != null)
                OnMeetingsUpdated(this, new NotificationEventArgs<MeetingsNotification>(new MeetingsNotification(e.Meetings)));
        }

        [SubscribesTo("MeetingDeleted")]
        public void MeetingsDeleted(object sender, IdsEventArgs e)
        {
            if (OnMeetingsDeleted != null)
                OnMeetingsDeleted(this, new NotificationEventArgs<IdsNotification>(new IdsNotification(e.Ids)));
        }
    }
}
