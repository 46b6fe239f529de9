/*
 * Builds a small Windsor container with the engine's facilities and test doubles for its request,
 * event and monitoring paths. The handlers log their steps into a singleton CallLog, a publisher
 * and a subscriber share a topic name, and a watcher records monitor events. Because these are
 * singletons, the instance a test resolves is the same one the engine used.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Castle.Facilities.Startable;
using Castle.Facilities.TypedFactory;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.Resolvers.SpecializedResolvers;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using Dalsavik.IM.Engine.EventBroker;
using Dalsavik.IM.Engine.EventBroker.Windsor;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Engine.Execution.Windsor;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Engine.Monitoring.Windsor;
using Dalsavik.IM.Model.Monitor;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Support;

namespace Dalsavik.IM.Tests
{
    /// <summary>
    /// The framework part of IMInstaller: the same facilities in the same order, RequestExecutor,
    /// and the handlers of this assembly registered the same way.
    /// </summary>
    internal class EngineInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // With allowEmptyCollections false, the collection resolver fills a collection
            // dependency with every registered component of the item type, but it gives no empty
            // collection when none is registered.
            container.Kernel.Resolver.AddSubResolver(new CollectionResolver(container.Kernel, false));
            // DeferredStart holds back the components marked Start() until the whole install has
            // finished. RequestAssembly makes the execution facility take its request types from
            // this assembly, where they are Ping and Note, and both get handlers below.
            container
                .AddFacility<StartableFacility>(f => f.DeferredStart())
                .AddFacility<TypedFactoryFacility>()
                .AddFacility<IMEngineEventBrokerFacility>()
                .AddFacility<IMEngineMonitoringFacility>()
                .AddFacility<IMEngineExecutionFacility>(f => f.RequestAssembly = Assembly.GetAssembly(typeof(Ping)));
            container.Register(
                Component.For<IRequestExecutor>().ImplementedBy<RequestExecutor>().LifeStyle.Singleton,
                Component.For<CallLog>().LifeStyle.Singleton,
                Component.For<Publisher>().Start().LifeStyle.Singleton,
                Component.For<Subscriber>().LifeStyle.Singleton,
                Component.For<LifecycleWatcher>().Start().LifeStyle.Singleton);
            // IncludeNonPublicTypes is needed because both handlers are internal. Each handler is
            // registered as transient under the handler interface it is based on, so every
            // resolution gets a new handler while the CallLog it receives stays shared.
            container.Register(
                Classes.FromThisAssembly().IncludeNonPublicTypes().BasedOn(typeof(IRequestHandler<>)).WithService.Base().LifestyleTransient(),
                Classes.FromThisAssembly().IncludeNonPublicTypes().BasedOn(typeof(IOneWayRequestHandler<>)).WithServiceBase().LifestyleTransient());
        }

        /// <summary>
        /// Each call returns a new container, so nothing carries over between callers.
        /// </summary>
        public static IWindsorContainer Create()
        {
            return new WindsorContainer().Install(new EngineInstaller());
        }
    }

    internal class CallLog
    {
        public readonly List<string> Calls = new List<string>();
    }

    internal class Ping : RequestBase
    {
        public int Value { get; set; }
    }

    internal class Note : OneWayRequest
    {
        public string Text { get; set; }
    }

    public class Pong : Response, IResult
    {
        public int Value { get; set; }
    }

    /// <summary>
    /// Answers Value + 1; a negative Value makes Handle throw.
    /// </summary>
    internal class PingHandler : RequestHandler<Ping, Pong>
    {
        private readonly CallLog m_log;

        public PingHandler(CallLog log)
        {
            m_log = log;
        }

        public override void BeforeHandle(Ping request)
        {
            m_log.Calls.Add("before");
        }

        /// <summary>
        /// For Value 41 this logs "handle" and answers 42. A negative value throws before anything
        /// is logged, and the failure test then finds no "after", so AfterHandle is skipped when
        /// Handle throws.
        /// </summary>
        public override Response Handle(Ping request)
        {
            if (request.Value < 0)
                throw new InvalidOperationException("negative");
            m_log.Calls.Add("handle");
            return new Pong { Value = request.Value + 1 };
        }

        public override void AfterHandle(Ping request)
        {
            m_log.Calls.Add("after");
        }
    }

    internal class NoteHandler : OneWayRequestHandler<Note>
    {
        private readonly CallLog m_log;

        public NoteHandler(CallLog log)
        {
            m_log = log;
        }

        public override void Handle(Note request)
        {
            m_log.Calls.Add(request.Text);
        }
    }

    public class TopicArgs : EventArgs
    {
    }

    internal class Publisher
    {
        /// <summary>
        /// This event is linked to Subscriber.Receive only by the shared topic name.
        /// </summary>
        [Publishes("Topic")]
        public event EventHandler<TopicArgs> OnTopic;

        /// <summary>
        /// Raise expects the event broker to have attached a handler to OnTopic before it is
        /// called.
        /// </summary>
        public void Raise(TopicArgs args)
        {
            OnTopic(this, args);
        }
    }

    internal class Subscriber
    {
        /// <summary>
        /// Both fields keep the last values passed in, and the tests compare them by reference.
        /// </summary>
        public object Sender;
        public TopicArgs Received;

        [SubscribesTo("Topic")]
        public void Receive(object sender, TopicArgs e)
        {
            Sender = sender;
            Received = e;
        }
    }

    /// <summary>
    /// OnAuthenticated and OnClosed carry no Monitor attribute here. The monitoring test still
    /// expects them to fire, so they are reached through the base class's own handling of those
    /// events.
    /// </summary>
    internal class LifecycleWatcher : ClientLifecycleMonitorSupport
    {
        public Guid AuthenticatedUser;
        public Exception ClosedWith;
        public bool Connected;

        protected override void OnAuthenticated(Guid userId)
        {
            AuthenticatedUser = userId;
        }

        protected override void OnClosed(Exception error)
        {
            ClosedWith = error;
        }

        /// <summary>
        /// The monitoring engine finds this method through the attribute; the test publishes a
        /// ConnectedMonitorEvent and expects Connected to be set.
        /// </summary>
        [Monitor]
        public void Seen(ConnectedMonitorEvent e)
        {
            Connected = true;
        }
    }
}
