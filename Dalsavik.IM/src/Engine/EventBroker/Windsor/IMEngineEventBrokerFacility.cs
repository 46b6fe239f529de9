using Castle.MicroKernel.Facilities;

namespace Dalsavik.IM.Engine.EventBroker.Windsor
{
    /// <summary>
    /// Registers the publishers and subscribers of every component the container creates with
    /// one event broker.
    /// </summary>
    public class IMEngineEventBrokerFacility : AbstractFacility
    {
        protected override void Init()
        {
            TopicBroker broker = new TopicBroker();
            Kernel.ComponentCreated += (model, instance) => broker.Register(instance);
        }
    }
}
