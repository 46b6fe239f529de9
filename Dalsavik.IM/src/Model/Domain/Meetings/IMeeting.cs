using System;
using System.Collections.Generic;
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Results;

namespace Dalsavik.IM.Model.Domain.Meetings
{
    /// <summary>
    /// Values are grouped in numbered ranges (conference 1-6, scheduled 7-9, messages 11-12,
    /// membership 21, creation 101, contacts 201) with gaps left for additions in each group.
    /// </summary>
    public enum MeetingEventType
    {
        CONFERENCE_STARTED = 1,
        USER_CONFERENCE_JOIN = 2,
        USER_CONFERENCE_LEFT = 3,
        CONFERENCE_ATTENDED = 4,
        CONFERENCE_MISSED = 5,
        CONFERENCE_CANCELED = 6,

        SCHEDULED_MEET_CREATED = 7,
        SCHEDULED_MEET_UPDATED = 8,
        SCHEDULED_MEET_CANCELLED = 9,

        MESSAGE_SENT = 11,
        MESSAGE_RECEIVED = 12,

        USER_MEETING_JOIN = 21,

        MEETING_CREATED = 101,

        NEW_CONTACT = 201
    }

    /// <summary>
    /// The three states run from no conference through one that is coming to one that can be joined
    /// now.
    /// </summary>
    public enum MeetingConferenceState
    {
        Off = 0,  // no scheduled conference for this meeting
        Live = 1, // conference comming for this meeting (an activity exists)
        OnAir = 2 // in progress, user can join
    }

    public interface IMeetingEvent
    {
        // the meeting event id
        Guid ID
        {
            get;
        }

        // the id of the meeting
        Guid MeetingID
        {
            get;
        }

        // time of the meeting event
        DateTime TimeStamp
        {
            get;
        }

        // the contact id associated to this meeting event
        Guid ContactId
        {
            get;
        }

        // the type of the meeting event
        MeetingEventType Type
        {
            get;
        }

        // the attributes of the meeting
        Dictionary<string, string> Attributes
        {
            get;
        }
    }

    /// <summary>
    /// Keyed by Guid through IHasKey; loading, sending, marking read and calling all report back
    /// through callbacks.
    /// </summary>
    public interface IMeeting : IHasKey<Guid>
    {
        // the id of the meeting
        Guid Id
        {
            get;
        }

        // list of participants
        IEnumerable<IShortProfile> Participants
        {
            get;
        }

        // last event associated to the meeting
        IMeetingEvent LastEvent
        {
            get;
        }

        // last event of the conference informations
        IConferenceInfos Infos
        {
            get;
        }

        /// <summary>
        /// Conference availability for this meeting, see MeetingConferenceState.
        /// </summary>
        MeetingConferenceState State
        {
            get;
        }

        // the last time the meeting was read by local user
        DateTime LastRead
        {
            get;
        }

        // event dispatched by the meeting to the upper layer
        event EventHandler<NotificationEventArgs<MeetingEventsNotification>> OnMeetingEventsAdded;
        /// <summary>
        /// Carries no payload; read LastRead again to get the new value.
        /// </summary>
        event EventHandler OnReadUpdated;

        // Load details about the meeting
        void LoadDetails(bool reset, Action<ExecutionCallback<MeetingDetailsLoadedResult>> callback);

        // Add a message to the meeting
        void SendMessage(string message, Action<ExecutionCallback> callback);

        // Mark this meeting as read by the local user
        void MarkAsRead(Action<ExecutionCallback> callback);

        // Call all the participant to the meeting
        void Call(Action<ExecutionCallback<ConferenceResult>> callback);
    }
}
