/*
 * Answers a dialog can offer and report back to its sender.
 */
namespace Dalsavik.Presentation.Messages
{
    public enum DialogActions
    {
        Ok,
        Cancel,
        Yes,
        No,
        Accept,
        Deny,
        Ignore,
        Invite
    }
}
