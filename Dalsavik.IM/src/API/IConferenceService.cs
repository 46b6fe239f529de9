/*
 * Declares conference creation as callback-based methods that each report a ConferenceResult, plus
 * an event for received invitations.
 */
using System;
using System.Collections.Generic;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Results;

namespace Dalsavik.IM.API
{
    /// <summary>
    /// Starting conferences and the invitations received.
    /// </summary>
    public interface IConferenceService
    {
        event EventHandler<NotificationEventArgs<InvitationNotification>> OnInvitationReceived;

        void CreateConference(Guid meetingId, IEnumerable<Guid> guests, Action<ExecutionCallback<ConferenceResult>> callback);

        /// <summary>
        /// Unlike CreateConference, this method takes e-mail addresses alongside the guest Guids.
        /// </summary>
        void CreateMeetNowConference(Guid meetingId, IEnumerable<Guid> guests, IEnumerable<string> emails, Action<ExecutionCallback<ConferenceResult>> callback);

        /// <summary>
        /// Takes neither a meeting id nor guests.
        /// </summary>
        void CreateDemoConference(Action<ExecutionCallback<ConferenceResult>> callback);
    }
}
