/*
 * Enumerates four recurrence choices; none, being first, is the default zero value.
 */
namespace Dalsavik.Presentation.ViewModel
{
    public enum Recurring
    {
        none,
        Weekly,
        TwoWeek,
        OnceAMonth
    }
}
