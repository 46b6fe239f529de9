/*
 * Events within a conference, grouped as presence, invite replies, whisper, mute, calling,
 * notification and whole-room changes.
 */
namespace Dalsavik.Presentation.Enums
{
    public enum ConferenceEvent
    {
        UserJoin,
        UserLeft,

        UserDeny,
        UserLater,
        UserNoAnwser,

        Whisper,
        ExitWhisper,
        ExitWhisperContact,

        Mute,
        UnMute,

        Calling,
        EndCalling,

        Notification,

        AllUsersLeft, 
        ConfReactivated, 
    }
}
