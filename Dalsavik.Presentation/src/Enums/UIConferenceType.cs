/*
 * Conference kinds with fixed numeric values: standard, scheduled, demo, meet-now.
 */
namespace Dalsavik.Presentation.Enums
{
    public enum UIConferenceType
    {
        Standard = 0,
        Scheduled = 1,
        Demo = 2,
        MeetNow = 3
    }
}
