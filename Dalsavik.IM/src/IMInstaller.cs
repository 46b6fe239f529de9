/*
 * Registers the whole client core into a Castle Windsor container in one fixed order. The
 * constructor takes the settings, and Install then adds a collection sub-resolver, the facilities,
 * and groups of components: internal services, managers that start with the container, public
 * services, request handlers found by scanning this assembly, repositories, factories and
 * transient domain and result types. Only after those groups does it register the environment
 * built from the stored settings, run the mapper bootstrap and install the protobuf components.
 * Handlers and model types are transient, so each resolve yields a fresh instance.
 */
using System;
using System.Reflection;
using Castle.Facilities.Startable;
using Castle.Facilities.TypedFactory;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.Resolvers.SpecializedResolvers;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using Dalsavik.IM.API;
using Dalsavik.IM.Engine.EventBroker.Windsor;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Engine.Execution.Windsor;
using Dalsavik.IM.Engine.Monitoring.Windsor;
using Dalsavik.IM.Factories;
using Dalsavik.IM.Managers;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Windsor;
using Dalsavik.IM.Configuration;

namespace Dalsavik.IM
{
    public partial class IMInstaller : IWindsorInstaller
    {
        /// <summary>
        /// Kept only so BootstrapEnvironment can build the IMEnvironment during Install.
        /// </summary>
        private readonly IMSettings m_settings;

        /// <summary>
        /// The constructor only stores the settings and touches no container. Nothing is registered
        /// until Install is called, and the settings are first read when BootstrapEnvironment runs
        /// near the end of Install.
        /// </summary>
        public IMInstaller(IMSettings settings) {
            // Rejected up front so a missing configuration fails at construction, not deep inside
            // Install.
            if(settings == null) {
                // The parameter name is passed to the exception, so its ParamName identifies which
                // argument was missing.
                throw new ArgumentNullException("settings");
            }
            // The field is readonly and assigned only here after the null check. It therefore
            // stays non-null for the life of the installer, and BootstrapEnvironment can pass it
            // to IMEnvironment without checking again.
            m_settings = settings;
        }
        
        /// <summary>
        /// Registers everything the client core needs. Facilities come first because later
        /// registrations depend on them.
        /// </summary>
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // The check has to come before any other step, because the next statement reads
            // container.Kernel. Without it a null container would surface as a
            // NullReferenceException from inside Install rather than an ArgumentNullException that
            // names the parameter.
            if(container == null) {
                // When this throws, no sub-resolver, facility or component has been added yet, so
                // a failed call leaves nothing half-registered.
                throw new ArgumentNullException("container");
            }

            // Lets components take arrays or lists of services and receive every registered
            // implementation. The false argument means an empty collection is not allowed to
            // satisfy such a dependency.
            container.Kernel.Resolver.AddSubResolver(new CollectionResolver(
                container.Kernel, false));

            // Deferred start holds off starting the managers marked with Start until registration
            // is complete, so a manager never starts before its dependencies are registered. The
            // typed factory facility must be added before the AsFactory registrations below. The
            // execution facility looks for request types in the assembly that holds LoginRequest.
            container            
                .AddFacility<StartableFacility>(f => f.DeferredStart())
                .AddFacility<TypedFactoryFacility>()
                .AddFacility<IMEngineEventBrokerFacility>()
                .AddFacility<IMEngineMonitoringFacility>()
                .AddFacility<IMEngineExecutionFacility>(f => f.RequestAssembly = Assembly.GetAssembly(typeof(LoginRequest)));

            // Internal services
            container.Register(
                Component.For<ISessionStore>().ImplementedBy<SessionStore>().LifeStyle.Singleton,
                Component.For<IMediaSessionStore>().ImplementedBy<MediaSessionStore>().LifeStyle.Singleton, 
                Component.For<ISessionProvider>().ImplementedBy<SessionProvider>().LifeStyle.Transient,
                Component.For<IRequestExecutor>().ImplementedBy<RequestExecutor>().LifeStyle.Singleton,
                Component.For<IUserSessionHolder>().ImplementedBy<UserSessionHolder>().LifeStyle.Singleton,
                Component.For<IReconnectionPolicy>().ImplementedBy<ReconnectionPolicy>().LifeStyle.Singleton,
                Component.For<ITimeService>().ImplementedBy<TimeService>().LifeStyle.Singleton
            );

            // Managers, started with the container
            container.Register(
                Component.For<ContactManager>().Start().LifeStyle.Singleton,
                Component.For<ConferenceManager>().Start().LifeStyle.Singleton,
                Component.For<DemoConferenceManager>().Start().LifeStyle.Singleton,
                Component.For<ActivityManager>().Start().LifeStyle.Singleton,
                Component.For<MeetingsManager>().Start().LifeStyle.Singleton,
                Component.For<UserManager>().Start().LifeStyle.Singleton,
                Component.For<GroupManager>().Start().LifeStyle.Singleton,
                Component.For<ConferenceEventManager>().Start().LifeStyle.Singleton,
                Component.For<EventsManager>().Start().LifeStyle.Singleton,
                Component.For<WhisperManager>().Start().LifeStyle.Singleton,
                Component.For<ChatManager>().Start().LifeStyle.Singleton,
				Component.For<BadgeManager>().Start().LifeStyle.Singleton,
                Component.For<LoginManager>().Start().LifeStyle.Singleton,
                Component.For<ErrorManager>().Start().LifeStyle.Singleton
            );

            // Public services
            container.Register(
                Component.For<IAuthenticationService>().ImplementedBy<AuthenticationService>().LifeStyle.Singleton,
                Component.For<IContactService>().ImplementedBy<ContactService>().LifeStyle.Singleton,
                Component.For<IExternalNetworkService>().ImplementedBy<ExternalNetworkService>().LifeStyle.Singleton,
                Component.For<IProfileService>().ImplementedBy<ProfileService>().LifeStyle.Singleton,
                Component.For<IConferenceService>().ImplementedBy<ConferenceService>().LifeStyle.Singleton,
                Component.For<ISchedulingService>().ImplementedBy<SchedulingService>().LifeStyle.Singleton,
                Component.For<IActivityService>().ImplementedBy<ActivityService>().LifeStyle.Singleton,
                Component.For<IMeetingsService>().ImplementedBy<MeetingsService>().LifeStyle.Singleton,
                Component.For<IAudioService>().ImplementedBy<AudioService>().LifeStyle.Singleton,
                Component.For<IAccountService>().ImplementedBy<AccountService>().LifeStyle.Singleton,
                Component.For<IStatusService>().ImplementedBy<StatusService>().LifeStyle.Singleton,
                Component.For<Dalsavik.IM.API.IContactEventService>().ImplementedBy<ContactEventService>().LifeStyle.Singleton,
                Component.For<IEventService>().ImplementedBy<EventService>().LifeStyle.Singleton,
                Component.For<IGroupService>().ImplementedBy<GroupService>().LifeStyle.Singleton,
                Component.For<IPstnPhoneSearchService>().ImplementedBy<PstnPhoneSearchService>().LifeStyle.Singleton,
                Component.For<ISocialNetworkService>().ImplementedBy<SocialNetworkService>().LifeStyle.Singleton,
				Component.For<IBadgeService>().ImplementedBy<BadgeService>().LifeStyle.Singleton,
                Component.For<ISettingsService>().ImplementedBy<SettingsService>().LifeStyle.Singleton
            );

            // Request handlers
            container.Register(
                Classes.FromThisAssembly().IncludeNonPublicTypes().BasedOn(typeof(IRequestHandler<>)).WithService.Base().LifestyleTransient(),
                Classes.FromThisAssembly().IncludeNonPublicTypes().BasedOn(typeof(IOneWayRequestHandler<>)).WithServiceBase().LifestyleTransient()
            );

            // Repositories
            container.Register(
                Component.For<IContactRepository>().ImplementedBy<ContactRepository>().LifeStyle.Singleton,
                Component.For<IConferenceRepository>().ImplementedBy<ConferenceRepository>().LifeStyle.Singleton,
                Component.For<IConferenceActivityRepository>().ImplementedBy<ConferenceActivityRepository>().LifeStyle.Singleton,
                Component.For<IGroupRepository>().ImplementedBy<GroupRepository>().LifeStyle.Singleton,
                Component.For<IContactEventsRepository>().ImplementedBy<ContactEventsRepository>().LifeStyle.Singleton,
                Component.For<IInvitationRepository>().ImplementedBy<InvitationRepository>().LifeStyle.Singleton,
                Component.For<IWhisperInvitationRepository>().ImplementedBy<WhisperInvitationRepository>().LifeStyle.Singleton,
                Component.For<IEventsRepository>().ImplementedBy<EventsRepository>().LifeStyle.Singleton,
                Component.For<IMeetingsRepository>().ImplementedBy<MeetingsRepository>().LifeStyle.Singleton,
				Component.For<IBadgeRepository>().ImplementedBy<BadgeRepository>().LifeStyle.Singleton
            );

            // Factories
            container.Register(
                Component.For<IConferenceFactory, IContactFactory, IGroupFactory>().ImplementedBy<KernelReleasingFactory>(),
                Component.For<IMeetingFactory>().AsFactory(),
                Component.For<ISessionProviderFactory>().AsFactory()
            );

            // DTOS
            container.Register(
                Component.For<Contact>().LifeStyle.Transient,
                Component.For<Dalsavik.IM.Model.Domain.Meetings.Meeting>().LifeStyle.Transient,
                Component.For<Dalsavik.IM.Model.Results.PhoneNode>().LifeStyle.Transient,
                Component.For<Dalsavik.IM.Model.Results.PstnPhoneNumberResult>().LifeStyle.Transient,
                Component.For<Profile>().LifeStyle.Transient,
                Component.For<Email>().LifeStyle.Transient,
                Component.For<PhoneNumber>().LifeStyle.Transient,
                Component.For<ShortProfile>().LifeStyle.Transient,
                Component.For<UserProfile>().LifeStyle.Transient,
                Component.For<Dalsavik.IM.Model.Domain.Conferences.Conference>().LifeStyle.Transient,
                Component.For<Dalsavik.IM.Model.Domain.Events.Event>().LifeStyle.Transient,
                Component.For<Dalsavik.IM.Model.Domain.Conferences.DemoConference>().LifeStyle.Transient,
                Component.For<Dalsavik.IM.Model.Domain.Activities.ActiveConferenceHistory>().LifeStyle.Transient,
                Component.For<Dalsavik.IM.Model.Domain.Activities.EndedConferenceHistory>().LifeStyle.Transient,
                Component.For<Dalsavik.IM.Model.Domain.Activities.ScheduledConferenceHistory>().LifeStyle.Transient,
                Component.For<Dalsavik.IM.Model.Domain.Activities.ScheduledExternalParticipant>().LifeStyle.Transient,
                Component.For<Dalsavik.IM.Model.Domain.Activities.ScheduledDalsavikParticipant>().LifeStyle.Transient,
                Component.For<Invitation>().LifeStyle.Transient,
                Component.For<Subscription>().LifeStyle.Transient,
                Component.For<Dalsavik.IM.Model.Domain.Error.DefaultError>().LifeStyle.Transient,
                Component.For<Dalsavik.IM.Model.Domain.Error.ConnectionLost>().LifeStyle.Transient,
                Component.For<Dalsavik.IM.Model.Domain.Error.MediaConnectionLost>().LifeStyle.Transient,
                Component.For<Dalsavik.IM.Model.Domain.RequestedInAppContactEvent>().LifeStyle.Transient,
                Component.For<Dalsavik.IM.Model.Domain.ReceivedContactEvent>().LifeStyle.Transient,
                Component.For<Dalsavik.IM.Model.Domain.RequestedByMailContactEvent>().LifeStyle.Transient,
                Component.For<Dalsavik.IM.Model.Domain.RequestedExternalEvent>().LifeStyle.Transient,
                Component.For<Group>().LifeStyle.Transient,
                Component.For<Favorite>().LifeStyle.Transient,
                Component.For<WhisperInvitation>().LifeStyle.Transient,
                Component.For<ExternalContact>().LifeStyle.Transient,
                Component.For<Dalsavik.IM.Model.Results.ContactsResultSync>().LifeStyle.Transient,
                Component.For<Badge>().LifeStyle.Transient
            );

            // Runs after all registrations, so the environment instance and the mapper sit
            // alongside the components that need them.
            BootstrapEnvironment(container);
            // This is called after BootstrapEnvironment, so the IEnvironment registration already
            // exists when it runs. Both calls come after every component group and before
            // ProtobufInstaller, so moving either one earlier would change what is registered at
            // the moment it runs.
            BootstrapMapper(container); 

            // Protobuf components are installed last of all.
            container.Install(new ProtobufInstaller());
        }

        /// <summary>
        /// Registers one prebuilt IMEnvironment instance, so every consumer of IEnvironment shares
        /// the same settings snapshot.
        /// </summary>
        private void BootstrapEnvironment(IWindsorContainer container)
        {
            // A new IMEnvironment is built from the stored settings on each call. Installing this
            // installer into two containers therefore gives each container its own environment
            // instance, although both instances are built from the same settings object.
            IEnvironment environment = new IMEnvironment(m_settings);
            // Because this is an instance registration, Windsor does not construct the environment
            // itself. Every component that depends on IEnvironment receives this one prebuilt
            // object, rather than a new one per resolve.
            container.Register(Component.For<IEnvironment>().Instance(environment).LifeStyle.Singleton);
        }
    }
}
