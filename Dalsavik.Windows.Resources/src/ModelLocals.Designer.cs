namespace Dalsavik.Windows.Resources {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ModelLocals {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ModelLocals() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dalsavik.Windows.Resources.ModelLocals", typeof(ModelLocals).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AccountNotActivatedError {
            get {
                return ResourceManager.GetString("AccountNotActivatedError", resourceCulture);
            }
        }
        
        internal static string ActiveConferenceStatus_Dead {
            get {
                return ResourceManager.GetString("ActiveConferenceStatus_Dead", resourceCulture);
            }
        }
        
        internal static string ActiveConferenceStatus_Joined {
            get {
                return ResourceManager.GetString("ActiveConferenceStatus_Joined", resourceCulture);
            }
        }
        
        internal static string ActiveConferenceStatus_OnAir {
            get {
                return ResourceManager.GetString("ActiveConferenceStatus_OnAir", resourceCulture);
            }
        }
        
        internal static string ActiveConferenceStatus_Reachable {
            get {
                return ResourceManager.GetString("ActiveConferenceStatus_Reachable", resourceCulture);
            }
        }
        
        internal static string ActivityPeriod_LastMonth {
            get {
                return ResourceManager.GetString("ActivityPeriod_LastMonth", resourceCulture);
            }
        }
        
        internal static string ActivityPeriod_LastWeek {
            get {
                return ResourceManager.GetString("ActivityPeriod_LastWeek", resourceCulture);
            }
        }
        
        internal static string ActivityPeriod_Previously {
            get {
                return ResourceManager.GetString("ActivityPeriod_Previously", resourceCulture);
            }
        }
        
        internal static string ActivityPeriod_ThisMonth {
            get {
                return ResourceManager.GetString("ActivityPeriod_ThisMonth", resourceCulture);
            }
        }
        
        internal static string ActivityPeriod_ThisWeek {
            get {
                return ResourceManager.GetString("ActivityPeriod_ThisWeek", resourceCulture);
            }
        }
        
        internal static string ActivityPeriod_Today {
            get {
                return ResourceManager.GetString("ActivityPeriod_Today", resourceCulture);
            }
        }
        
        internal static string ActivityPeriod_Yesterday {
            get {
                return ResourceManager.GetString("ActivityPeriod_Yesterday", resourceCulture);
            }
        }
        
        internal static string BadloginError {
            get {
                return ResourceManager.GetString("BadloginError", resourceCulture);
            }
        }
        
        internal static string CallQuality_Average {
            get {
                return ResourceManager.GetString("CallQuality_Average", resourceCulture);
            }
        }
        
        internal static string CallQuality_Excellent {
            get {
                return ResourceManager.GetString("CallQuality_Excellent", resourceCulture);
            }
        }
        
        internal static string CallQuality_Good {
            get {
                return ResourceManager.GetString("CallQuality_Good", resourceCulture);
            }
        }
        
        internal static string CallQuality_NoNetwork {
            get {
                return ResourceManager.GetString("CallQuality_NoNetwork", resourceCulture);
            }
        }
        
        internal static string CallQuality_Poor {
            get {
                return ResourceManager.GetString("CallQuality_Poor", resourceCulture);
            }
        }
        
        internal static string ChangeStatus_failed {
            get {
                return ResourceManager.GetString("ChangeStatus_failed", resourceCulture);
            }
        }
        
        internal static string ChangeStatus_none {
            get {
                return ResourceManager.GetString("ChangeStatus_none", resourceCulture);
            }
        }
        
        internal static string ChangeStatus_passwordComplex {
            get {
                return ResourceManager.GetString("ChangeStatus_passwordComplex", resourceCulture);
            }
        }
        
        internal static string ChangeStatus_passwordMatch {
            get {
                return ResourceManager.GetString("ChangeStatus_passwordMatch", resourceCulture);
            }
        }
        
        internal static string ChangeStatus_success {
            get {
                return ResourceManager.GetString("ChangeStatus_success", resourceCulture);
            }
        }
        
        internal static string ContactStatusEvent_Accepted {
            get {
                return ResourceManager.GetString("ContactStatusEvent_Accepted", resourceCulture);
            }
        }
        
        internal static string ContactStatusEvent_Declined {
            get {
                return ResourceManager.GetString("ContactStatusEvent_Declined", resourceCulture);
            }
        }
        
        internal static string ContactStatusEvent_Invited {
            get {
                return ResourceManager.GetString("ContactStatusEvent_Invited", resourceCulture);
            }
        }
        
        internal static string DeviceState_Active {
            get {
                return ResourceManager.GetString("DeviceState_Active", resourceCulture);
            }
        }
        
        internal static string DeviceState_All {
            get {
                return ResourceManager.GetString("DeviceState_All", resourceCulture);
            }
        }
        
        internal static string DeviceState_Disabled {
            get {
                return ResourceManager.GetString("DeviceState_Disabled", resourceCulture);
            }
        }
        
        internal static string DeviceState_NotPresent {
            get {
                return ResourceManager.GetString("DeviceState_NotPresent", resourceCulture);
            }
        }
        
        internal static string DeviceState_Unplugged {
            get {
                return ResourceManager.GetString("DeviceState_Unplugged", resourceCulture);
            }
        }
        
        internal static string DeviceType_Android {
            get {
                return ResourceManager.GetString("DeviceType_Android", resourceCulture);
            }
        }
        
        internal static string DeviceType_Iphone {
            get {
                return ResourceManager.GetString("DeviceType_Iphone", resourceCulture);
            }
        }
        
        internal static string DeviceType_Mac {
            get {
                return ResourceManager.GetString("DeviceType_Mac", resourceCulture);
            }
        }
        
        internal static string DeviceType_Pstn {
            get {
                return ResourceManager.GetString("DeviceType_Pstn", resourceCulture);
            }
        }
        
        internal static string DeviceType_Windows {
            get {
                return ResourceManager.GetString("DeviceType_Windows", resourceCulture);
            }
        }
        
        internal static string DialogActions_Accept {
            get {
                return ResourceManager.GetString("DialogActions_Accept", resourceCulture);
            }
        }
        
        internal static string DialogActions_Cancel {
            get {
                return ResourceManager.GetString("DialogActions_Cancel", resourceCulture);
            }
        }
        
        internal static string DialogActions_Deny {
            get {
                return ResourceManager.GetString("DialogActions_Deny", resourceCulture);
            }
        }
        
        internal static string DialogActions_Ignore {
            get {
                return ResourceManager.GetString("DialogActions_Ignore", resourceCulture);
            }
        }
        
        internal static string DialogActions_Invite {
            get {
                return ResourceManager.GetString("DialogActions_Invite", resourceCulture);
            }
        }
        
        internal static string DialogActions_No {
            get {
                return ResourceManager.GetString("DialogActions_No", resourceCulture);
            }
        }
        
        internal static string DialogActions_Ok {
            get {
                return ResourceManager.GetString("DialogActions_Ok", resourceCulture);
            }
        }
        
        internal static string DialogActions_Yes {
            get {
                return ResourceManager.GetString("DialogActions_Yes", resourceCulture);
            }
        }
        
        internal static string EndedConferenceStatus_Attended {
            get {
                return ResourceManager.GetString("EndedConferenceStatus_Attended", resourceCulture);
            }
        }
        
        internal static string EndedConferenceStatus_Cancelled {
            get {
                return ResourceManager.GetString("EndedConferenceStatus_Cancelled", resourceCulture);
            }
        }
        
        internal static string EndedConferenceStatus_Missed {
            get {
                return ResourceManager.GetString("EndedConferenceStatus_Missed", resourceCulture);
            }
        }
        
        internal static string EventStateRequestContact_accepted {
            get {
                return ResourceManager.GetString("EventStateRequestContact_accepted", resourceCulture);
            }
        }
        
        internal static string EventStateRequestContact_canceled {
            get {
                return ResourceManager.GetString("EventStateRequestContact_canceled", resourceCulture);
            }
        }
        
        internal static string EventStateRequestContact_pending {
            get {
                return ResourceManager.GetString("EventStateRequestContact_pending", resourceCulture);
            }
        }
        
        internal static string EventStateRequestExternal_accepted {
            get {
                return ResourceManager.GetString("EventStateRequestExternal_accepted", resourceCulture);
            }
        }
        
        internal static string EventStateRequestExternal_canceled {
            get {
                return ResourceManager.GetString("EventStateRequestExternal_canceled", resourceCulture);
            }
        }
        
        internal static string EventStateRequestExternal_pending {
            get {
                return ResourceManager.GetString("EventStateRequestExternal_pending", resourceCulture);
            }
        }
        
        internal static string EventStateRequestMail_accepted {
            get {
                return ResourceManager.GetString("EventStateRequestMail_accepted", resourceCulture);
            }
        }
        
        internal static string EventStateRequestMail_canceled {
            get {
                return ResourceManager.GetString("EventStateRequestMail_canceled", resourceCulture);
            }
        }
        
        internal static string EventStateRequestMail_pending {
            get {
                return ResourceManager.GetString("EventStateRequestMail_pending", resourceCulture);
            }
        }
        
        internal static string EventStateRequestMail_resent {
            get {
                return ResourceManager.GetString("EventStateRequestMail_resent", resourceCulture);
            }
        }
        
        internal static string HeadsetMode_Closed {
            get {
                return ResourceManager.GetString("HeadsetMode_Closed", resourceCulture);
            }
        }
        
        internal static string HeadsetMode_Normal {
            get {
                return ResourceManager.GetString("HeadsetMode_Normal", resourceCulture);
            }
        }
        
        internal static string InvalidSession {
            get {
                return ResourceManager.GetString("InvalidSession", resourceCulture);
            }
        }
        
        internal static string InviteAction_Accept {
            get {
                return ResourceManager.GetString("InviteAction_Accept", resourceCulture);
            }
        }
        
        internal static string InviteAction_Decline {
            get {
                return ResourceManager.GetString("InviteAction_Decline", resourceCulture);
            }
        }
        
        internal static string InviteAction_Ignore {
            get {
                return ResourceManager.GetString("InviteAction_Ignore", resourceCulture);
            }
        }
        
        internal static string InviteAction_Later {
            get {
                return ResourceManager.GetString("InviteAction_Later", resourceCulture);
            }
        }
        
        internal static string NoNetworkError {
            get {
                return ResourceManager.GetString("NoNetworkError", resourceCulture);
            }
        }
        
        internal static string PresenceState_Away {
            get {
                return ResourceManager.GetString("PresenceState_Away", resourceCulture);
            }
        }
        
        internal static string PresenceState_Disconnect {
            get {
                return ResourceManager.GetString("PresenceState_Disconnect", resourceCulture);
            }
        }
        
        internal static string PresenceState_DnD {
            get {
                return ResourceManager.GetString("PresenceState_DnD", resourceCulture);
            }
        }
        
        internal static string PresenceState_Hidden {
            get {
                return ResourceManager.GetString("PresenceState_Hidden", resourceCulture);
            }
        }
        
        internal static string PresenceState_OffLine {
            get {
                return ResourceManager.GetString("PresenceState_OffLine", resourceCulture);
            }
        }
        
        internal static string PresenceState_OnLine {
            get {
                return ResourceManager.GetString("PresenceState_OnLine", resourceCulture);
            }
        }
        
        internal static string ProxyConnection_Direct {
            get {
                return ResourceManager.GetString("ProxyConnection_Direct", resourceCulture);
            }
        }
        
        internal static string ProxyConnection_Proxy {
            get {
                return ResourceManager.GetString("ProxyConnection_Proxy", resourceCulture);
            }
        }
        
        internal static string ProxyError {
            get {
                return ResourceManager.GetString("ProxyError", resourceCulture);
            }
        }
        
        internal static string ProxyMode_Automatic {
            get {
                return ResourceManager.GetString("ProxyMode_Automatic", resourceCulture);
            }
        }
        
        internal static string ProxyMode_Manual {
            get {
                return ResourceManager.GetString("ProxyMode_Manual", resourceCulture);
            }
        }
        
        internal static string ProxyProtocol_Http {
            get {
                return ResourceManager.GetString("ProxyProtocol_Http", resourceCulture);
            }
        }
        
        internal static string ProxyProtocol_Socks5 {
            get {
                return ResourceManager.GetString("ProxyProtocol_Socks5", resourceCulture);
            }
        }
        
        internal static string RegisterFailedContent {
            get {
                return ResourceManager.GetString("RegisterFailedContent", resourceCulture);
            }
        }
        
        internal static string RegisterFailedTitle {
            get {
                return ResourceManager.GetString("RegisterFailedTitle", resourceCulture);
            }
        }
        
        internal static string RegisterSuccesContent {
            get {
                return ResourceManager.GetString("RegisterSuccesContent", resourceCulture);
            }
        }
        
        internal static string RegisterSuccessContent {
            get {
                return ResourceManager.GetString("RegisterSuccessContent", resourceCulture);
            }
        }
        
        internal static string RegisterSuccessTitle {
            get {
                return ResourceManager.GetString("RegisterSuccessTitle", resourceCulture);
            }
        }
        
        internal static string RegisterSuccesTitle {
            get {
                return ResourceManager.GetString("RegisterSuccesTitle", resourceCulture);
            }
        }
        
        internal static string ResendActivationContentFailed {
            get {
                return ResourceManager.GetString("ResendActivationContentFailed", resourceCulture);
            }
        }
        
        internal static string ResendActivationContentSucces {
            get {
                return ResourceManager.GetString("ResendActivationContentSucces", resourceCulture);
            }
        }
        
        internal static string ResendActivationTitle {
            get {
                return ResourceManager.GetString("ResendActivationTitle", resourceCulture);
            }
        }
        
        internal static string ResultState_InContactList {
            get {
                return ResourceManager.GetString("ResultState_InContactList", resourceCulture);
            }
        }
        
        internal static string ResultState_InvitationReceived {
            get {
                return ResourceManager.GetString("ResultState_InvitationReceived", resourceCulture);
            }
        }
        
        internal static string ResultState_InvitationSent {
            get {
                return ResourceManager.GetString("ResultState_InvitationSent", resourceCulture);
            }
        }
        
        internal static string ResultState_Invite {
            get {
                return ResourceManager.GetString("ResultState_Invite", resourceCulture);
            }
        }
        
        internal static string SimpleAlert_MessageType_FullConfRoom {
            get {
                return ResourceManager.GetString("SimpleAlert_MessageType_FullConfRoom", resourceCulture);
            }
        }
        
        internal static string SpeakersConfiguration_Headset {
            get {
                return ResourceManager.GetString("SpeakersConfiguration_Headset", resourceCulture);
            }
        }
        
        internal static string SpeakersConfiguration_StereoSpeakers {
            get {
                return ResourceManager.GetString("SpeakersConfiguration_StereoSpeakers", resourceCulture);
            }
        }
        
        internal static string TechnicalError {
            get {
                return ResourceManager.GetString("TechnicalError", resourceCulture);
            }
        }
        
        internal static string UIMeetingType_ConferenceAttended {
            get {
                return ResourceManager.GetString("UIMeetingType_ConferenceAttended", resourceCulture);
            }
        }
        
        internal static string UIMeetingType_ConferenceCanceled {
            get {
                return ResourceManager.GetString("UIMeetingType_ConferenceCanceled", resourceCulture);
            }
        }
        
        internal static string UIMeetingType_ConferenceMissed {
            get {
                return ResourceManager.GetString("UIMeetingType_ConferenceMissed", resourceCulture);
            }
        }
        
        internal static string UIMeetingType_ConferenceStarted {
            get {
                return ResourceManager.GetString("UIMeetingType_ConferenceStarted", resourceCulture);
            }
        }
        
        internal static string UIMeetingType_MeetingCeated {
            get {
                return ResourceManager.GetString("UIMeetingType_MeetingCeated", resourceCulture);
            }
        }
        
        internal static string UIMeetingType_MessageReceived {
            get {
                return ResourceManager.GetString("UIMeetingType_MessageReceived", resourceCulture);
            }
        }
        
        internal static string UIMeetingType_MessageSent {
            get {
                return ResourceManager.GetString("UIMeetingType_MessageSent", resourceCulture);
            }
        }
        
        internal static string UIMeetingType_NewContact {
            get {
                return ResourceManager.GetString("UIMeetingType_NewContact", resourceCulture);
            }
        }
        
        internal static string UIMeetingType_ScheduledMeetCancelled {
            get {
                return ResourceManager.GetString("UIMeetingType_ScheduledMeetCancelled", resourceCulture);
            }
        }
        
        internal static string UIMeetingType_ScheduledMeetCreated {
            get {
                return ResourceManager.GetString("UIMeetingType_ScheduledMeetCreated", resourceCulture);
            }
        }
        
        internal static string UIMeetingType_ScheduledMeetUpdated {
            get {
                return ResourceManager.GetString("UIMeetingType_ScheduledMeetUpdated", resourceCulture);
            }
        }
        
        internal static string UIMeetingType_UserConferenceJoin {
            get {
                return ResourceManager.GetString("UIMeetingType_UserConferenceJoin", resourceCulture);
            }
        }
        
        internal static string UIMeetingType_UserConferenceLeft {
            get {
                return ResourceManager.GetString("UIMeetingType_UserConferenceLeft", resourceCulture);
            }
        }
        
        internal static string UIMeetingType_UserMeetingJoin {
            get {
                return ResourceManager.GetString("UIMeetingType_UserMeetingJoin", resourceCulture);
            }
        }
        
        internal static string UserStatus_Decline {
            get {
                return ResourceManager.GetString("UserStatus_Decline", resourceCulture);
            }
        }
        
        internal static string UserStatus_InProgress {
            get {
                return ResourceManager.GetString("UserStatus_InProgress", resourceCulture);
            }
        }
        
        internal static string UserStatus_Later {
            get {
                return ResourceManager.GetString("UserStatus_Later", resourceCulture);
            }
        }
        
        internal static string UserStatus_Left {
            get {
                return ResourceManager.GetString("UserStatus_Left", resourceCulture);
            }
        }
        
        internal static string UserStatus_Missed {
            get {
                return ResourceManager.GetString("UserStatus_Missed", resourceCulture);
            }
        }
        
        internal static string UserStatus_OnAir {
            get {
                return ResourceManager.GetString("UserStatus_OnAir", resourceCulture);
            }
        }
        
        internal static string WhisperAlertInfo_Canceled {
            get {
                return ResourceManager.GetString("WhisperAlertInfo_Canceled", resourceCulture);
            }
        }
        
        internal static string WhisperAlertInfo_Declined {
            get {
                return ResourceManager.GetString("WhisperAlertInfo_Declined", resourceCulture);
            }
        }
        
        internal static string Yesterday {
            get {
                return ResourceManager.GetString("Yesterday", resourceCulture);
            }
        }
    }
}
