namespace Dalsavik.IM.Engine.Monitoring
{
    /// <summary>
    /// Marks the events published through IMonitoringEngine.
    /// </summary>
    public interface IMonitorEvent
    {
    }
}
