/*
 * Supplies connection settings: server hosts and a port, from which the session store resolves its
 * endpoints, plus timing, reconnection, proxy and STUN values.
 */
using System.Collections.Generic;
using Pelmevel.DotNETKit.Network.Proxy;
using Dalsavik.Protobuf.Core;


namespace Dalsavik.IM
{
    public interface IEnvironment
    {
        /// <summary>
        /// RandomEndpoint reads only the first of these hosts.
        /// </summary>
        IEnumerable<string> ServerHosts { get; }
        /// <summary>
        /// The store pairs this one port with both ServerHost and the first of ServerHosts.
        /// </summary>
        int ServerPort { get; }
        int ConnectionTimeout { get; }
        int KeepAliveInterval { get; }
        int ReconnectionDelay { get; }
        int ReconnectionLimit { get; }
        int MaxReconnectionAttempts { get; }
        ProxyConfiguration Proxy { get; set; }
        string StunHost { get;  }
        int StunPort { get; }
    }
}
