/*
 * Lists the application states that ApplicationStateMessage carries through the MVVM Light default
 * messenger to its registered recipients.
 */
namespace Dalsavik.Windows.UI.MainWindowTools
{
    public enum ApplicationState
    {
        NoNetWork,
        Login,
        Loged,
        StartConference,
        StartDemoConference,
        InConference,
        Logout,
        CreateAccount,
        InAppSettings,
        SearchContacts,
        LoginSettings,
        ShowContactDetail,
        ExitPanel,
        Close,
        ExternalLogin,
        ExternalImportContacts,
        Wizzard,
        ShowActivityDetail
    }
}
