/*
 * Adds the proxy choice to NetworkSettings as user-scoped values: a mode, a protocol, a host and
 * port, and credentials. Because the class is partial, these properties belong to the same class
 * and the same synchronized Default instance as the part that declares the base type. Each getter
 * casts the indexer value stored under the property's own name.
 */
namespace Dalsavik.Presentation.Properties {

    /// <summary>
    /// The proxy the user chose, which NetworkViewModel edits and hands to the engine.
    /// </summary>
    internal sealed partial class NetworkSettings {
        
        /// <summary>
        /// ProxyMode starts as the ProxyMode member named Unset, converted from the default text by
        /// name.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Unset")]
        public global::Dalsavik.Presentation.Enums.ProxyMode ProxyMode {
            get {
                return ((global::Dalsavik.Presentation.Enums.ProxyMode)(this["ProxyMode"]));
            }
            set {
                this["ProxyMode"] = value;
            }
        }
        
        /// <summary>
        /// ProxyProtocol starts as the ProxyProtocol member named Http, converted the same way.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Http")]
        public global::Dalsavik.Presentation.Enums.ProxyProtocol ProxyProtocol {
            get {
                return ((global::Dalsavik.Presentation.Enums.ProxyProtocol)(this["ProxyProtocol"]));
            }
            set {
                this["ProxyProtocol"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProxyHost {
            get {
                return ((string)(this["ProxyHost"]));
            }
            set {
                this["ProxyHost"] = value;
            }
        }
        
        /// <summary>
        /// The text "8080" becomes the int 8080 on first read. No range is checked here, so any int
        /// that is stored is returned unchanged.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8080")]
        public int ProxyPort {
            get {
                return ((int)(this["ProxyPort"]));
            }
            set {
                this["ProxyPort"] = value;
            }
        }
        
        /// <summary>
        /// ProxyUserName and ProxyPassword, like ProxyHost, start from the same default text and
        /// are read and written with no further handling in this class.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProxyUserName {
            get {
                return ((string)(this["ProxyUserName"]));
            }
            set {
                this["ProxyUserName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProxyPassword {
            get {
                return ((string)(this["ProxyPassword"]));
            }
            set {
                this["ProxyPassword"] = value;
            }
        }
    }
}
