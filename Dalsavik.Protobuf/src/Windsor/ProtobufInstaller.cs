/*
 * Registers the protobuf layer with a Castle Windsor container. The constructor builds one
 * extension registry that holds all request, response, push-down and push-up extensions. Install
 * then hands that same instance to the container as a singleton. Connections, clients and request
 * grabbers are transient, and the shared services are singletons. The three factory interfaces
 * become typed factories, and every push listener in the assembly is registered by scanning.
 */
using Castle.Core;
using Castle.MicroKernel.Registration;
using Castle.Facilities.TypedFactory;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;

using Google.ProtocolBuffers;

using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Factories;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Windsor
{
    public class ProtobufInstaller : IWindsorInstaller
    {
        /// <summary>
        /// The registry is built once per installer, so if Install runs against several containers,
        /// they all share this one registry.
        /// </summary>
        private readonly ExtensionRegistry m_extensionRegistry;

        public ProtobufInstaller()
        {
            m_extensionRegistry = ExtensionRegistry.CreateInstance();
            // Registering all four message families lets this single registry serve messages in
            // both directions, requests and responses as well as pushes down and up.
            DalsavikRequest.RegisterAllExtensions(m_extensionRegistry);
            DalsavikResponse.RegisterAllExtensions(m_extensionRegistry);
            DalsavikPushDown.RegisterAllExtensions(m_extensionRegistry);
            DalsavikPushUp.RegisterAllExtensions(m_extensionRegistry);
        }

        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // Transient: each resolve gives a new connection or client, which the typed factories
            // below create and destroy.
            container.Register(
                Component.For<IProtobufConnection>().ImplementedBy<ProtobufConnection>().LifeStyle.Transient,
                Component.For<IProtobufClient>().ImplementedBy<ProtobufClient>().LifeStyle.Transient
                );

            container.Register(
                Component.For<IRequestGrabber>()
                    .ImplementedBy<RequestGrabber>()
                    .LifeStyle.Transient
                );

            // These instances are singletons, so every client and grabber resolved from the
            // container shares one registry, aggregator, version reader, message builder and
            // keep-alive.
            container.Register(
            Component.For<ExtensionRegistry>()
                .Instance(m_extensionRegistry)
                .LifeStyle.Singleton,

            Component.For<IPushAggregator>()
                .ImplementedBy<PushAggregator>()
                .LifeStyle.Singleton,
            Component.For<IProtocolVersionReader>()
                .ImplementedBy<ProtocolVersionReader>()
                .LifeStyle.Singleton,
            Component.For<IClientMessageBuilder>()
                .ImplementedBy<ClientMessageBuilder>()
                .LifeStyle.Singleton,
            Component.For<IKeepAlive>()
                .ImplementedBy<KeepAlive>()
                .LifeStyle.Singleton
            );

            // AsFactory makes Windsor generate these factories: Create resolves the transient
            // component and the void Destroy releases it. The typed factory facility must already
            // be added to the container.
            container.Register(
            Component.For<IProtobufClientFactory>().AsFactory(),
            Component.For<IRequestGrabberFactory>().AsFactory(),
            Component.For<IProtobufConnectionFactory>().AsFactory()
            );

            // Scans this assembly, internal types included, for IPushListener implementations.
            // Each one is registered as a singleton under IPushListener, so resolving all
            // listeners gives one shared instance per class.
            container.Register(
                Classes
                .FromThisAssembly()
                .IncludeNonPublicTypes()
                .BasedOn<IPushListener>()
                .WithService.Base()
                .LifestyleSingleton()
                );
        }
    }
}
