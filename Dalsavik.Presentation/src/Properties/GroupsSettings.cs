/*
 * Holds, per user, whether each contact group and each activity and invitation category is
 * expanded. All callers share one synchronized instance through Default. Each property casts the
 * settings indexer value stored under a key equal to its own name. Until a value is stored, the
 * framework builds it from the property's default string.
 */
namespace Dalsavik.Presentation.Properties {
    
    /// <summary>
    /// Per-user expanded state of the contact groups and the activity and invitation categories.
    /// </summary>
    internal sealed partial class GroupsSettings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance so that reads and writes from several threads are
        /// serialized, and every caller going through Default sees the same values.
        /// </summary>
        private static GroupsSettings defaultInstance = ((GroupsSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new GroupsSettings())));
        
        public static GroupsSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// This class has its own CallUpgrade flag, separate from the CallUpgrade of the other
        /// settings classes. The default text "True" is parsed into the bool true on first read.
        /// </summary>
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
        /// Expended is written as XML in the user's settings file, which lets a GroupExpandState
        /// value be stored. Unlike the flags in this class, it is given no default value string.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public global::Dalsavik.Presentation.ViewModel.GroupExpandState Expended {
            get {
                return ((global::Dalsavik.Presentation.ViewModel.GroupExpandState)(this["Expended"]));
            }
            set {
                this["Expended"] = value;
            }
        }
        
        /// <summary>
        /// This flag and every flag below it start as True, so each category reads as expanded
        /// until a false value is stored for it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ExpandLive {
            get {
                return ((bool)(this["ExpandLive"]));
            }
            set {
                this["ExpandLive"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ExpandMissed {
            get {
                return ((bool)(this["ExpandMissed"]));
            }
            set {
                this["ExpandMissed"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ExpandEnded {
            get {
                return ((bool)(this["ExpandEnded"]));
            }
            set {
                this["ExpandEnded"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ExpendScheduled {
            get {
                return ((bool)(this["ExpendScheduled"]));
            }
            set {
                this["ExpendScheduled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ExpandInvitationRecived {
            get {
                return ((bool)(this["ExpandInvitationRecived"]));
            }
            set {
                this["ExpandInvitationRecived"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ExpandInvitationSent {
            get {
                return ((bool)(this["ExpandInvitationSent"]));
            }
            set {
                this["ExpandInvitationSent"] = value;
            }
        }
    }
}
