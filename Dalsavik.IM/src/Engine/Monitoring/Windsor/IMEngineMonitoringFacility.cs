using Castle.MicroKernel.Facilities;
using Castle.MicroKernel.Registration;

namespace Dalsavik.IM.Engine.Monitoring.Windsor
{
    /// <summary>
    /// Registers the IMonitoringEngine and subscribes the [Monitor] methods of every component
    /// the container creates.
    /// </summary>
    public class IMEngineMonitoringFacility : AbstractFacility
    {
        protected override void Init()
        {
            MonitoringEngine engine = new MonitoringEngine();
            Kernel.Register(Component.For<IMonitoringEngine>().Instance(engine));
            Kernel.ComponentCreated += (model, instance) => engine.Subscribe(instance);
        }
    }
}
