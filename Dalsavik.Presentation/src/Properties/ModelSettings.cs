/*
 * Keeps, per user, the view models' sign-in choices, contact list and activity display flags, last
 * Pstn number and region, chosen audio devices and voice processing switches. All callers share
 * one synchronized instance through Default. Each getter casts the indexer value stored under the
 * property's own name. When nothing is stored yet, the framework converts the default string to
 * the property's type; for example, "False" becomes the bool false.
 */
namespace Dalsavik.Presentation.Properties {
    
    /// <summary>
    /// Per-user choices of the view models: sign-in, contact list display, audio devices and
    /// voice processing. CallUpgrade stays true until the settings of a former version are taken over.
    /// </summary>
    internal sealed partial class ModelSettings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance so that concurrent reads and writes from other threads
        /// are serialized rather than racing on the values.
        /// </summary>
        private static ModelSettings defaultInstance = ((ModelSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new ModelSettings())));
        
        public static ModelSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CallUpgrade {
            get {
                return ((bool)(this["CallUpgrade"]));
            }
            set {
                this["CallUpgrade"] = value;
            }
        }
        
        /// <summary>
        /// AutoLogin starts false; the default text is parsed into the bool on first read.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoLogin {
            get {
                return ((bool)(this["AutoLogin"]));
            }
            set {
                this["AutoLogin"] = value;
            }
        }
        
        /// <summary>
        /// The default string names an ExternalNetwork member and is converted to it by name, so
        /// renaming that member would leave this default unconvertible.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Dalsavik")]
        public global::Dalsavik.Presentation.Data.ExternalNetworks.ExternalNetwork AutoLoginNetwork {
            get {
                return ((global::Dalsavik.Presentation.Data.ExternalNetworks.ExternalNetwork)(this["AutoLoginNetwork"]));
            }
            set {
                this["AutoLoginNetwork"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Login {
            get {
                return ((string)(this["Login"]));
            }
            set {
                this["Login"] = value;
            }
        }
        
        /// <summary>
        /// SessionToken is user scoped, so each account on the machine keeps its own Guid in its
        /// own settings file.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("00000000-0000-0000-0000-000000000000")]
        public global::System.Guid SessionToken {
            get {
                return ((global::System.Guid)(this["SessionToken"]));
            }
            set {
                this["SessionToken"] = value;
            }
        }
        
        /// <summary>
        /// The text "OnLine" must name a PresenceState member, because the framework converts it to
        /// the enum by name.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("OnLine")]
        public global::Dalsavik.Presentation.Enums.PresenceState Presence {
            get {
                return ((global::Dalsavik.Presentation.Enums.PresenceState)(this["Presence"]));
            }
            set {
                this["Presence"] = value;
            }
        }
        
        /// <summary>
        /// ShowOffLineContacts, ShowDemoConf and ExpandFavorites start true, while OnlineAtEnd and
        /// the two Hide flags start false. With these defaults, a fresh profile shows everything.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowOffLineContacts {
            get {
                return ((bool)(this["ShowOffLineContacts"]));
            }
            set {
                this["ShowOffLineContacts"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowDemoConf {
            get {
                return ((bool)(this["ShowDemoConf"]));
            }
            set {
                this["ShowDemoConf"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ExpandFavorites {
            get {
                return ((bool)(this["ExpandFavorites"]));
            }
            set {
                this["ExpandFavorites"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool OnlineAtEnd {
            get {
                return ((bool)(this["OnlineAtEnd"]));
            }
            set {
                this["OnlineAtEnd"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HidePassedActivities {
            get {
                return ((bool)(this["HidePassedActivities"]));
            }
            set {
                this["HidePassedActivities"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HideMissedActivities {
            get {
                return ((bool)(this["HideMissedActivities"]));
            }
            set {
                this["HideMissedActivities"] = value;
            }
        }
        
        /// <summary>
        /// LastPstnNumber and LastPstnRegion are plain strings that are returned as stored; nothing
        /// in this class checks their format.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastPstnNumber {
            get {
                return ((string)(this["LastPstnNumber"]));
            }
            set {
                this["LastPstnNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastPstnRegion {
            get {
                return ((string)(this["LastPstnRegion"]));
            }
            set {
                this["LastPstnRegion"] = value;
            }
        }
        
        /// <summary>
        /// The three device settings are separate Guids built from the same default text, so the
        /// capture device and the render devices can be chosen independently.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("00000000-0000-0000-0000-000000000000")]
        public global::System.Guid CaptureCommunicationDevice {
            get {
                return ((global::System.Guid)(this["CaptureCommunicationDevice"]));
            }
            set {
                this["CaptureCommunicationDevice"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("00000000-0000-0000-0000-000000000000")]
        public global::System.Guid RenderCommunicationDevice {
            get {
                return ((global::System.Guid)(this["RenderCommunicationDevice"]));
            }
            set {
                this["RenderCommunicationDevice"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("00000000-0000-0000-0000-000000000000")]
        public global::System.Guid RenderMediaDevice {
            get {
                return ((global::System.Guid)(this["RenderMediaDevice"]));
            }
            set {
                this["RenderMediaDevice"] = value;
            }
        }
        
        /// <summary>
        /// NoiseSuppression, AutomaticGainControl and EchoControl start on, while TypingDetection,
        /// below, starts off.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool NoiseSuppression {
            get {
                return ((bool)(this["NoiseSuppression"]));
            }
            set {
                this["NoiseSuppression"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AutomaticGainControl {
            get {
                return ((bool)(this["AutomaticGainControl"]));
            }
            set {
                this["AutomaticGainControl"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool EchoControl {
            get {
                return ((bool)(this["EchoControl"]));
            }
            set {
                this["EchoControl"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TypingDetection {
            get {
                return ((bool)(this["TypingDetection"]));
            }
            set {
                this["TypingDetection"] = value;
            }
        }
        
        /// <summary>
        /// The defaults "Headset" and "Normal" are converted by name to SpeakersConfiguration and
        /// HeadsetMode members, so both names must stay in those enums.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Headset")]
        public global::Dalsavik.Presentation.Enums.SpeakersConfiguration SpeakersConfiguration {
            get {
                return ((global::Dalsavik.Presentation.Enums.SpeakersConfiguration)(this["SpeakersConfiguration"]));
            }
            set {
                this["SpeakersConfiguration"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Normal")]
        public global::Dalsavik.Presentation.Enums.HeadsetMode HeadsetMode {
            get {
                return ((global::Dalsavik.Presentation.Enums.HeadsetMode)(this["HeadsetMode"]));
            }
            set {
                this["HeadsetMode"] = value;
            }
        }
    }
}
