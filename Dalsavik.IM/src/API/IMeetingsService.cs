/*
 * Declares loading, looking up and creating meetings, each reporting a typed result. Three events
 * cover added, updated and deleted meetings, and deletions carry only ids.
 */
using System;
using System.Collections.Generic;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Domain.Meetings;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Results;

namespace Dalsavik.IM.API
{
    /// <summary>
    /// Meetings (persistent chats) and their changes.
    /// </summary>
    public interface IMeetingsService
    {
        /// <summary>
        /// Takes an IMeeting named lastMeeting and no count or page size.
        /// </summary>
        void LoadMeetings(IMeeting lastMeeting, Action<ExecutionCallback<MeetingsLoadedResult>> callback);

        /// <summary>
        /// Identifies participants by contact Guids plus e-mail addresses, as CreateMeeting does.
        /// This lookup returns only a GuidResult, not a loaded meeting.
        /// </summary>
        void GetLastMeeting(IEnumerable<Guid> contatcs, IEnumerable<string> emails, Action<ExecutionCallback<GuidResult>> callback);

        void CreateMeeting(IEnumerable<Guid> contatcs, IEnumerable<string> emails, bool keepHistory, Action<ExecutionCallback<MeetingLoadedResult>> callback);

        event EventHandler<NotificationEventArgs<MeetingsNotification>> OnMeetingsAdded;
        event EventHandler<NotificationEventArgs<MeetingsNotification>> OnMeetingsUpdated;
        event EventHandler<NotificationEventArgs<IdsNotification>> OnMeetingsDeleted;
    }
}
