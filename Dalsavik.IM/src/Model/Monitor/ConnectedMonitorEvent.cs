namespace Dalsavik.IM.Model.Monitor
{
    /// <summary>
    /// Defines the <see cref="ConnectedMonitorEvent" />
    /// </summary>
    internal class ConnectedMonitorEvent : Engine.Monitoring.IMonitorEvent
    {
    }
}
