namespace Dalsavik.Presentation.Data.Meetings
{
    public enum MeetingConfState
    {
        Off,
        Live,
        OnAir
    }
    /// <summary>
    /// Explicit codes with gaps, so new values must not reuse existing numbers.
    /// </summary>
    public enum  UIMeetingType
    {

        // Conference events

            /// <summary>
            /// Someone started conference
            /// </summary>
            ConferenceStarted = 1,
            /// <summary>
            /// User was joined conference
            /// </summary>
            UserConferenceJoin = 2,
            /// <summary>
            /// User was left conference
            /// </summary>
            UserConferenceLeft = 3,
            ConferenceAttended = 4,
            ConferenceMissed = 5,
            ConferenceCanceled = 6,
            ScheduledMeetCreated = 7,
            ScheduledMeetUpdated = 8,
            ScheduledMeetCancelled = 9,
            MessageSent = 11,
            MessageReceived = 12,
            UserMeetingJoin = 21,

        MeetingCeated = 101,
        // Contacts event

        NewContact = 201
    }
}
