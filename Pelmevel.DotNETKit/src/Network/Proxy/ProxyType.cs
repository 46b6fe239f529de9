namespace Pelmevel.DotNETKit.Network.Proxy
{
    /// <summary>
    /// Enum for Proxy Type to reach Redis Server.
    /// </summary>
    public enum ProxyType
    {
        /// <summary>
        /// Don't use Proxy.
        /// </summary>
        NONE,
        /// <summary>
        /// Use SOCKS 5 Proxy.
        /// </summary>
        SOCKS5,
        /// <summary>
        /// User Http Proxy.
        /// </summary>
        HTTP        
    }
}
