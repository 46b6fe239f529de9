namespace Dalsavik.IM.Engine.Monitoring
{
    /// <summary>
    /// Hands a monitor event, on the calling thread, to every [Monitor] method whose parameter
    /// accepts it.
    /// </summary>
    public interface IMonitoringEngine
    {
        void Publish<T>(T monitorEvent) where T : IMonitorEvent;
    }
}
