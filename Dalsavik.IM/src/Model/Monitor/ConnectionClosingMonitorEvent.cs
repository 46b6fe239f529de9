namespace Dalsavik.IM.Model.Monitor
{
    /// <summary>
    /// Defines the <see cref="ConnectionClosingMonitorEvent" />
    /// </summary>
    internal class ConnectionClosingMonitorEvent : Engine.Monitoring.IMonitorEvent
    {
    }
}
