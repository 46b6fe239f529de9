using AutoMapper;
using Castle.MicroKernel.Registration;
using Castle.Windsor;

namespace Dalsavik.IM
{
    public partial class IMInstaller
    {
        /// <summary>
        /// Builds the mapper from every AutoMapper profile of this assembly (Model/Mappers) and registers
        /// it as IMappingEngine. Destinations mapped with ConstructUsingServiceLocator are resolved from
        /// the container, which is why the DTOs are registered there.
        /// </summary>
        private void BootstrapMapper(IWindsorContainer container)
        {
            var configuration = new MapperConfiguration(cfg =>
            {
                cfg.ConstructServicesUsing(type => container.Resolve(type));
                cfg.AddProfiles(typeof(IMInstaller).Assembly);
            });
            container.Register(Component.For<IMappingEngine>().Instance(new MappingEngine(configuration.CreateMapper())).LifeStyle.Singleton);
        }
    }
}
