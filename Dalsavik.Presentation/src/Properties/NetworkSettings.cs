/*
 * Declares the per-user network settings class and its one shared instance, a synchronized wrapper
 * reached through Default. The proxy values live in the other part of this partial class.
 */
namespace Dalsavik.Presentation.Properties {
    
    /// <summary>
    /// Per-user network settings.
    /// </summary>
    internal sealed partial class NetworkSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static NetworkSettings defaultInstance = ((NetworkSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new NetworkSettings())));
        
        public static NetworkSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// CallUpgrade starts true and is kept apart from the CallUpgrade flags of the other
        /// settings classes.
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
    }
}
