/*
 * Turns conference creation calls into requests for the shared executor and relays invitation
 * events from the event broker to its own OnInvitationReceived subscribers. Each incoming
 * invitation is wrapped in an InvitationNotification, and this service is the sender its
 * subscribers see.
 */
using Dalsavik.IM.Engine.EventBroker;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Events;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalsavik.IM.API
{
    /// <summary>
    /// Facade use to manage conferences (invitations)
    /// </summary>
    internal class ConferenceService : IConferenceService
    {
        private readonly IRequestExecutor m_executor;

        public ConferenceService(IRequestExecutor executor)
        {
            m_executor = executor;
        }

        public event EventHandler<NotificationEventArgs<InvitationNotification>> OnInvitationReceived;

        public void CreateConference(Guid meetingId, IEnumerable<Guid> guests, Action<ExecutionCallback<ConferenceResult>> callback)
        {
            // ToList copies guests into a fixed list for the request; a null guests sequence
            // throws ArgumentNullException here, before anything is dispatched.
            m_executor.DispatchAsync(new CreateConferenceRequest() { Guests = guests.ToList<Guid>(), MeetingId = meetingId}, callback);
        }

        public void CreateMeetNowConference(Guid meetingId, IEnumerable<Guid> guests, IEnumerable<string> emails, Action<ExecutionCallback<ConferenceResult>> callback)
        {
            // Guests are copied into a list, but emails is stored as the same sequence without
            // being copied.
            m_executor.DispatchAsync(new CreateMeetNowConferenceRequest() { Guests = guests.ToList<Guid>(), Emails = emails, MeetingId = meetingId }, callback);
        }

        public void CreateDemoConference(Action<ExecutionCallback<ConferenceResult>> callback)
        {
            m_executor.DispatchAsync(new CreateDemoConferenceRequest() { }, callback);
        }

        /// <summary>
        /// The attribute names the broker event this handler is bound to.
        /// </summary>
        [SubscribesTo("InvitationReceived")]
        public void InvitationReceived(object sender, InvitationEventArgs e)
        {
            // With no subscribers attached, the invitation is dropped without any notification.
            if (OnInvitationReceived != null)
            {
                OnInvitationReceived(this, new NotificationEventArgs<InvitationNotification>(new InvitationNotification(e.Invitation)));
            }
        }
    }
}
