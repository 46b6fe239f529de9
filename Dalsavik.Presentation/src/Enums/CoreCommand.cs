/*
 * Commands for the core: a public set for session, presence and power control, and an internal set
 * for reset, conference switch, error and stop.
 */
namespace Dalsavik.Presentation.Enums
{
    public enum CoreCommand
    {
        Start,
        AutoLogin,
        Logout,
        ResetAnanymousSession,
        Stop,
        StateOnline,
        StateAway,

        Hibernate,
        WakeUp
    }

    internal enum InternalCoreCommand
    {
        ResetCore,
        ConferenceSwitch,
        Error,
        Stop,
    }
}
