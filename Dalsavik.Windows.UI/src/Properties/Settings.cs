/*
 * Gives typed access to stored settings through the ApplicationSettingsBase indexer. Each property
 * reads or writes the value stored under its own name and casts it to the property type. When
 * nothing is stored, the text of its default attribute is converted to that type. User-scoped
 * values have setters and can differ per user, while application-scoped ones expose only getters.
 * All access goes through the one shared Default instance.
 */
namespace Dalsavik.Windows.UI.Properties {
    
    /// <summary>
    /// Per-user settings of the main window and its pages; the addresses are application settings.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance so several threads can read and write the settings, and
        /// the static field initializer builds it once, before Default is first used.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// Every caller shares this one instance, so a value set through it is seen by every other
        /// reader of Default.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// The default text "True" is converted to a bool when no value is stored for the current
        /// user, and the getter's cast unboxes that bool.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CallUpgrade {
            // The indexer key must match the property name, because ApplicationSettingsBase finds
            // the setting by that name; changing one without the other makes the access throw, and
            // changing both loses the values users already stored.
            get {
                return ((bool)(this["CallUpgrade"]));
            }
            set {
                this["CallUpgrade"] = value;
            }
        }
        
        /// <summary>
        /// Both window position values default to 0 until a value is stored for the user.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double WindowTop {
            get {
                return ((double)(this["WindowTop"]));
            }
            set {
                this["WindowTop"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double WindowRight {
            get {
                return ((double)(this["WindowRight"]));
            }
            set {
                this["WindowRight"] = value;
            }
        }
        
        /// <summary>
        /// With the defaults the content area starts 600 high.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("600")]
        public double WindowContentHeight {
            get {
                return ((double)(this["WindowContentHeight"]));
            }
            set {
                this["WindowContentHeight"] = value;
            }
        }
        
        /// <summary>
        /// Each layout keeps its own width: 310 for the fixed contact list, and 900 for both the
        /// fixed account and the double layout.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("310")]
        public double FixedContactListWindowContentWidth {
            get {
                return ((double)(this["FixedContactListWindowContentWidth"]));
            }
            set {
                this["FixedContactListWindowContentWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("900")]
        public double FixedAccountWindowContentWidth {
            get {
                return ((double)(this["FixedAccountWindowContentWidth"]));
            }
            set {
                this["FixedAccountWindowContentWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("900")]
        public double DoubleWindowContentWidth {
            get {
                return ((double)(this["DoubleWindowContentWidth"]));
            }
            set {
                this["DoubleWindowContentWidth"] = value;
            }
        }
        
        /// <summary>
        /// FirstLauch keeps that spelling because it is also the stored setting name.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FirstLauch {
            get {
                return ((bool)(this["FirstLauch"]));
            }
            set {
                this["FirstLauch"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowGetStarted {
            get {
                return ((bool)(this["ShowGetStarted"]));
            }
            set {
                this["ShowGetStarted"] = value;
            }
        }
        
        /// <summary>
        /// Unlike the other flags, this one starts as false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ForceWizzard {
            get {
                return ((bool)(this["ForceWizzard"]));
            }
            set {
                this["ForceWizzard"] = value;
            }
        }
        
        /// <summary>
        /// Application-scoped values have no setter: each comes from the application's
        /// configuration or falls back to its default text, and the getter returns that string
        /// unchanged.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.dalsavik.com/help")]
        public string HelpPage {
            get {
                return ((string)(this["HelpPage"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.dalsavik.com/feedback")]
        public string FeedbackPage {
            get {
                return ((string)(this["FeedbackPage"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.dalsavik.com/terms")]
        public string DalsavikEula {
            get {
                return ((string)(this["DalsavikEula"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.dalsavik.com/privacy")]
        public string DalsavikPrivacy {
            get {
                return ((string)(this["DalsavikPrivacy"]));
            }
        }
    }
}
