/*
 * How an ended conference entry finished: attended, missed or cancelled.
 */
namespace Dalsavik.IM.Model.Domain.Activities
{
    public enum EndedConferenceHistoryStatus
    {
        ATTENDED,
        MISSED,
        CANCELLED
    }
}
