/*
 * Notifications coming from the core, such as updates, account problems, device changes, new
 * conferences, chats and help prompts.
 */
namespace Dalsavik.Presentation.Enums
{
    public enum CoreEvent
    {
        UpdateAvailable,
        OutDatedProtocol,
        AccountNotActivated,
        AudioRenderDeviceChanged,
        NewMissedConferences,
        NewLiveConferences,
        NewEvents,
        Chat,
        ExternalLoginRequired,
        Pstn,
        HelpNewCall,
        HelpSchedule,
        HelpUpdateProfile,
        NewChatMessage
    }
}
