namespace Dalsavik.Media.Settings
{
    /// <summary>
    /// Immutable host name and port. The host name is resolved only when AudioSettings.StunHost is
    /// read.
    /// </summary>
    public class StunSettings
    {
        private readonly string m_stunHost;
        private readonly int m_stunPort;

        /// <summary>
        /// Values are stored as given. An unresolvable host fails later, on resolution.
        /// </summary>
        public StunSettings(string stunHost, int stunPort)
        {
            this.m_stunHost = stunHost;
            this.m_stunPort = stunPort;
        }

        /// <summary>
        /// Gets the host of STUN service.
        /// </summary>
        public string StunHost 
        {
            get { return this.m_stunHost; }
        }

        /// <summary>
        /// Gets the port of STUN service.
        /// </summary>
        public int StunPort
        {
            get { return this.m_stunPort; }
        }
    }
}
