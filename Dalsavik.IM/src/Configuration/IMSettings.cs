/*
 * Defines the messaging configuration section read from XML. It holds a required list of servers
 * and a required server port, plus optional timing, paging, reconnection and STUN values that fall
 * back to the defaults in their attributes. Each property reads or writes the section's indexer
 * under a private constant that is also the XML name, and casts the stored object to its type.
 */
using System.Configuration;
using Pelmevel.DotNETKit.Configuration;
using Pelmevel.DotNETKit.Configuration.Sections;

namespace Dalsavik.IM.Configuration
{
    public class IMSettings : XmlConfigurationSection
    {
        #region Constants

        /// <summary>
        /// Public so that code loading the section can refer to its XML name. The other name
        /// constants below are private to this class.
        /// </summary>
        public const string SECTION_NAME = "messagingConfiguration";
        
        /// <summary>
        /// Each constant is both the attribute name in the XML and the indexer key, so changing a
        /// value changes the XML the section expects.
        /// </summary>
        private const string ServersProperty = "servers";
        private const string ServerPortProperty = "port";
        private const string ConnectionTimeoutProperty = "connectionTimeout";
        private const string SearchPageSizeProperty = "searchPageSize";
        private const string KeepAliveIntervalProperty = "keepAliveInterval";
        
        // Reconnection settings
        private const string ReconnectionDelayProperty = "reconnectionDelay";
        /// <summary>
        /// Delay, limit and attempt count are three independent values with defaults 1000, 60000
        /// and 15. The section does not check them against each other.
        /// </summary>
        private const string ReconnectionLimitProperty = "reconnectionLimit";
        private const string MaxReconnectionAttemptsProperty = "maxReconnectionAttempts";

        private const string StunHostProperty = "stunHost";
        private const string StunPortProperty = "stunPort";

        #endregion

        #region Properties
        /// <summary>
        /// ConfigurationCollection names Server as the item type, and IsRequired makes loading fail
        /// when the servers element is absent. There is no setter, so entries come from the XML or
        /// from changes to the returned collection.
        /// </summary>
        [ConfigurationCollection(typeof(Server))]
        [ConfigurationProperty(ServersProperty, IsRequired = true)]
        public ServerCollection Servers
        {
            get { return (ServerCollection)this[ServersProperty]; }
        }

        /// <summary>
        /// Required, with no default. The per-server port in Server is optional by contrast.
        /// </summary>
        [ConfigurationProperty(ServerPortProperty, IsRequired = true)]
        public int ServerPort
        {
            get { return (int)this[ServerPortProperty]; }
            set { this[ServerPortProperty] = value; }
        }

        /// <summary>
        /// A default applies only when the attribute is missing. For example, without
        /// connectionTimeout the getter returns 15000, and any value written through the setter
        /// replaces it.
        /// </summary>
        [ConfigurationProperty(ConnectionTimeoutProperty, DefaultValue = 15000)]
        public int ConnectionTimeout
        {
            get { return (int)this[ConnectionTimeoutProperty]; }
            set { this[ConnectionTimeoutProperty] = value; }
        }

        [ConfigurationProperty(SearchPageSizeProperty, DefaultValue = 10)]
        public int SearchPageSize
        {
            get { return (int)this[SearchPageSizeProperty]; }
            set { this[SearchPageSizeProperty] = value; }
        }

        [ConfigurationProperty(KeepAliveIntervalProperty, DefaultValue = 30000)]
        public int KeepAliveInterval
        {
            get { return (int)this[KeepAliveIntervalProperty]; }
            set { this[KeepAliveIntervalProperty] = value; }
        }
        
        [ConfigurationProperty(ReconnectionDelayProperty, DefaultValue = 1000)]
        public int ReconnectionDelay
        {
            get { return (int)this[ReconnectionDelayProperty]; }
            set { this[ReconnectionDelayProperty] = value; }
        }

        [ConfigurationProperty(ReconnectionLimitProperty, DefaultValue = 60000)]
        public int ReconnectionLimit
        {
            get { return (int)this[ReconnectionLimitProperty]; }
            set { this[ReconnectionLimitProperty] = value; }
        }

        [ConfigurationProperty(MaxReconnectionAttemptsProperty, DefaultValue = 15)]
        public int MaxReconnectionAttempts
        {
            get { return (int)this[MaxReconnectionAttemptsProperty]; }
            set { this[MaxReconnectionAttemptsProperty] = value; }
        }

        /// <summary>
        /// Host and port have separate defaults, so overriding only one of them keeps the default
        /// for the other.
        /// </summary>
        [ConfigurationProperty(StunHostProperty, DefaultValue = "stun.l.google.com")]
        public string StunHost
        {
            get { return (string)this[StunHostProperty]; }
            set { this[StunHostProperty] = value; }
        }

        [ConfigurationProperty(StunPortProperty, DefaultValue=19302)]
        public int StunPort
        {
            get { return (int)this[StunPortProperty]; }
            set { this[StunPortProperty] = value; }
        }
        #endregion
    }
}
