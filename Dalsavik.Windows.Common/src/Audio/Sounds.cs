namespace Dalsavik.Windows.Common.Audio
{
    /// <summary>
    /// Sounds played by the sound managers, one file each under Audio beside the executable.
    /// None plays nothing; the notification names point at the sound of the same use.
    /// </summary>
    public enum Sounds
    {
        None,
        Call,
        Calling,
        EndCall,
        Login,
        Notification,
        LeaveConference,
        EnterConference,
        Error,
        CallAnswerLater,
        CallDecline,
        Whisper,
        ExitWhisper,
        Mute,
        UnMute,
        Communication,
        Media,
        NotifBell = Notification,
        NotifRing = Call,
    }
}
