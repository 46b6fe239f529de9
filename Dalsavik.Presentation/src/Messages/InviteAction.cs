/*
 * Answers to an invitation: accept, decline, postpone or ignore.
 */
namespace Dalsavik.Presentation.Messages
{
    public enum InviteAction
    {
        Accept,
        Decline,
        Later,
        Ignore
    }
}
