namespace Dalsavik.Protobuf.Properties
{
    /// <summary>
    /// Fixed settings of the messaging layer; the timeouts are in milliseconds.
    /// </summary>
    internal sealed class Settings
    {
        private static readonly Settings defaultInstance = new Settings();

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// How long a request waits for its response.
        /// </summary>
        public int RequestReplyTimeout
        {
            get { return 30000; }
        }

        /// <summary>
        /// Longer wait for requests the server forwards to an external network.
        /// </summary>
        public int ExternalRequestReplyTimeout
        {
            get { return 120000; }
        }
    }
}
