/*
 * Outcome of a finished conference for the user: attended, missed or cancelled.
 */
namespace Dalsavik.Presentation.Enums
{
    public enum EndedConferenceStatus
    {
        Attended,
        Missed,
        Cancelled, 
    }
}
