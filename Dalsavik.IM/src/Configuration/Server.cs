/*
 * Describes one named server entry in the messaging configuration: a required host and an optional
 * port, both stored in the element's indexer under the XML names host and port.
 */
using System.Configuration;
using Pelmevel.DotNETKit.Configuration;
using Pelmevel.DotNETKit.Configuration.Elements;

namespace Dalsavik.IM.Configuration
{
    public class Server : NamedConfigurationElement
    {
        #region Constants

        private const string HostProperty = "host";
        private const string PortProperty = "port";

        #endregion

        #region Constructors

        /// <summary>
        /// Passes a null name to the base. The three-argument constructor below sets name, host and
        /// port in one step for entries built in code.
        /// </summary>
        public Server()
            : base(null)
        {
			
        }

        public Server(string name, string host, int port) : base(name)
        {
            Host = host;
            Port = port;
        }

        #endregion

        #region Properties

        [ConfigurationProperty(HostProperty, IsRequired = true)]
        public string Host
        {
            get { return (string)this[HostProperty]; }
            set { this[HostProperty] = value; }
        }

        [ConfigurationProperty(PortProperty, IsRequired = false)]
        public int Port
        {
            get { return (int)this[PortProperty]; }
            set { this[PortProperty] = value; }
        }
        #endregion
    }
}
