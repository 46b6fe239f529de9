namespace Dalsavik.IM.Model.Monitor
{
    /// <summary>
    /// Defines the <see cref="ActivitiesClearedMonitorEvent" />
    /// </summary>
    internal class ActivitiesClearedMonitorEvent : Engine.Monitoring.IMonitorEvent
    {
    }
}
