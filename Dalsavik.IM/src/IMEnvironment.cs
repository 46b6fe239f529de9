/*
 * Builds the client's connection settings from an IMSettings instance once, in the constructor,
 * and exposes them as properties through IEnvironment. Read fills every property except Proxy.
 * Proxy has a public setter and is never read from the settings, so it stays null until a caller
 * assigns it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.IM.Configuration;
using Pelmevel.DotNETKit.Network.Proxy;

namespace Dalsavik.IM
{
    public class IMEnvironment : IEnvironment
    {
        #region Constructors

        public IMEnvironment(IMSettings settings)
        {
            Read(settings);
        }

        #endregion

        #region Public Properties

        public IEnumerable<String> ServerHosts { get; private set; }

        public Int32 ServerPort { get; private set; }

        public Int32 ConnectionTimeout { get; private set; }

        public Int32 KeepAliveInterval { get; private set; }

        public Int32 ReconnectionDelay { get; private set; }

        public Int32 ReconnectionLimit { get; private set; }

        public Int32 MaxReconnectionAttempts { get; private set; }

        public String StunHost { get; private set; }

        public Int32 StunPort { get; private set; }

        public ProxyConfiguration Proxy { get; set; }

        #endregion

        #region Low Level Creation

        /// <summary>
        /// Read is protected and can set the privately settable properties, so a subclass can call
        /// it again to reload the values from other settings.
        /// </summary>
        protected void Read(IMSettings settings) {
            // ServerHosts is a deferred LINQ query over settings.Servers, so each enumeration
            // reads the collection again. Cast throws at that point if an element is not a Server.
            ServerHosts = settings.Servers.Cast<Server>().Select(x => x.Host);
            ServerPort = settings.ServerPort;
            ConnectionTimeout = settings.ConnectionTimeout;
            KeepAliveInterval = settings.KeepAliveInterval;
            ReconnectionDelay = settings.ReconnectionDelay;
            ReconnectionLimit = settings.ReconnectionLimit;
            MaxReconnectionAttempts = settings.MaxReconnectionAttempts;
            StunHost = settings.StunHost;
            StunPort = settings.StunPort;
        }

        #endregion
    }
}
