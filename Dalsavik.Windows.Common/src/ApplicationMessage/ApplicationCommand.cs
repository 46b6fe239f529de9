namespace Dalsavik.Windows.Common.ApplicationMessage
{
    /// <summary>
    /// Commands sent with ApplicationCommandMessage. Restart navigates the current menu page to
    /// the parameter, which is what ShowTab and ContactView ask for.
    /// </summary>
    public enum ApplicationCommand
    {
        Restart,
        ShowTab = Restart,
        ContactView = Restart,
    }
}
