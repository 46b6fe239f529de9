/*
 * Participant status codes; Decline is -1 and InProgress is the zero default.
 */
namespace Dalsavik.Presentation.Enums
{
    public enum UserStatus
    {
        Decline = -1,
        InProgress =  0,
        Later = 1,
        OnAir = 2,
        Missed = 3,
        Left = 4,
    }
}
