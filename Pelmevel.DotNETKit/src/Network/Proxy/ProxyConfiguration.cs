namespace Pelmevel.DotNETKit.Network.Proxy
{
    /// <summary>
    /// Proxy to go through, and the credentials it asks for.
    /// </summary>
    public class ProxyConfiguration
    {
        /// <summary>
        /// Kind of proxy.
        /// </summary>
        public ProxyType ProxyType { get; set; }

        /// <summary>
        /// Host name or address of the proxy.
        /// </summary>
        public string ProxyHost { get; set; }

        /// <summary>
        /// Port of the proxy.
        /// </summary>
        public int ProxyPort { get; set; }

        /// <summary>
        /// Username for proxy, or null when it asks for none.
        /// </summary>
        public string ProxyUsername { get; set; }

        /// <summary>
        /// Password for proxy.
        /// </summary>
        public string ProxyPassword { get; set; }
    }
}
