/*
 * Lists the screens and navigation requests as an enum. The first twenty-four members take 0 to 23
 * in order, and the last eleven are aliases equal to an earlier member.
 */
namespace Dalsavik.Windows.Common.ApplicationMessage
{
    /// <summary>
    /// Screens and navigation requests sent with ApplicationStateMessage. The names the commands
    /// send for a screen MainWindow already shows point at that screen's member.
    /// </summary>
    public enum ApplicationState
    {
        None,
        Login,
        Register,
        Contacts,
        Conference,
        CreateDalsavikConference,
        CreateDemoConference,
        Logout,
        InAppSettings,
        SearchView,
        ExternalImportView,
        ShowDetailsContact,
        ShowDetailsActivity,
        HowToScheduleAConf,
        ScheduleAConf,
        MeetingDetails,
        ExternalSettings,
        LoginSettings,
        Shutdown,
        Idle,
        ExitPanel,
        StartConferenceFromPageMain,
        DisplayNotification,
        CallContactDirectoryCreateFromAddContactNow,
        /// <summary>
        /// Aliases share a value, so ShowChat equals MeetingDetails (15). A switch can hold only
        /// one case per value, and ToString may print either name.
        /// </summary>
        Contact = ShowDetailsActivity,
        ShowDetailContact = ShowDetailsContact,
        ShowActivityDetail = ShowDetailsActivity,
        ShowSearch = SearchView,
        ShowExternalContactImport = ExternalImportView,
        ShowDemoConference = CreateDemoConference,
        ShowScheduleHelpPage = HowToScheduleAConf,
        CreateScheduledConferenceFromHistory = ScheduleAConf,
        ShowChat = MeetingDetails,
        ShowsTab = InAppSettings,
        slidMenuItem = InAppSettings,
    }
}
