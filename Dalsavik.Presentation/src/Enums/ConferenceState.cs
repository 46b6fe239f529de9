/*
 * Stages of the local conference session, from creation to leaving or error.
 */
namespace Dalsavik.Presentation.Enums
{
    public enum ConferenceState
    {
        Creating,
        CreatingDemo,
        WaitingForParticipants,
        OnAir,
        Leaved,
        Switched,
        Error
    }
}
