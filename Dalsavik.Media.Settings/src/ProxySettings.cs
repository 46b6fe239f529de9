namespace Dalsavik.Media.Settings
{
    using System;
    using System.Net;

    /// <summary>
    /// Holds a proxy address with its remote and listening ports. Nothing in AudioSettings reads
    /// it.
    /// </summary>
    [Obsolete]
    public class ProxySettings
    {
        /// <summary>
        /// Gets or sets the host of proxy.
        /// IP address
        /// </summary>
        public IPAddress Host { get; set; }

        /// <summary>
        /// Gets or sets the port of proxy.
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// Gets or sets the listening port of proxy.
        /// </summary>
        public int ListeningPort { get; set; }
        
        /// <summary>
        /// Gets the host address string of the proxy.
        /// </summary>
        public string GetHostAddressString()
        {
            // Throws NullReferenceException when Host has not been set.
            return this.Host.ToString();
        }
    }
}
