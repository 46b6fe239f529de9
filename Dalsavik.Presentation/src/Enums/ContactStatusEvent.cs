/*
 * Stages of a contact invitation: invited, then accepted or declined.
 */
namespace Dalsavik.Presentation.Enums
{
    public enum ContactStatusEvent
    {
        Invited,
        Accepted,
        Declined
    }
}
