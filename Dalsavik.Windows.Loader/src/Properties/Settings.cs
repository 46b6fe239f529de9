namespace Dalsavik.Windows.Loader.Properties {
    
    /// <summary>
    /// Per-user settings of the loader.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Whether a start with --start or /start shows the main window.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowWindowOnStart {
            get {
                return ((bool)(this["ShowWindowOnStart"]));
            }
            set {
                this["ShowWindowOnStart"] = value;
            }
        }
    }
}
