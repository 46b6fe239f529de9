namespace Dalsavik.IM.Model.Monitor
{
    /// <summary>
    /// Defines the <see cref="ConnectingMonitorEvent" />
    /// </summary>
    internal class ConnectingMonitorEvent : Engine.Monitoring.IMonitorEvent
    {
        /// <summary>
        /// Gets or sets the ServerHost.
        /// </summary>
        public string ServerHost { get; set; }

        /// <summary>
        /// Gets or sets the ServerPort.
        /// </summary>
        public int ServerPort { get; set; }
    }
}
