/*
 * Exercises the container from EngineInstaller: synchronous and asynchronous dispatch, handler
 * failures, topic events, monitor events, and an install that must fail. xUnit builds a new class
 * instance for each test, so each test gets its own container and an empty CallLog.
 */
using System;
using System.Threading;
using Castle.MicroKernel.Facilities;
using Castle.Windsor;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Engine.Execution.Windsor;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Monitor;
using Dalsavik.IM.Services;
using Xunit;

namespace Dalsavik.IM.Tests
{
    public class EngineTests
    {
        private readonly IWindsorContainer m_container = EngineInstaller.Create();

        /// <summary>
        /// Runs start with a callback that stores its argument and signals an event, then waits up
        /// to 5000 ms. A timeout fails the test; otherwise the callback's argument is returned. The
        /// event's set and wait order the write to received before the read.
        /// </summary>
        private T Wait<T>(Action<Action<T>> start)
        {
            T received = default(T);
            ManualResetEventSlim done = new ManualResetEventSlim();
            start(r => { received = r; done.Set(); });
            Assert.True(done.Wait(5000));
            return received;
        }

        [Fact]
        public void Request_reaches_its_handler_and_returns_its_response()
        {
            IRequestExecutor executor = m_container.Resolve<IRequestExecutor>();

            Pong pong = executor.Dispatch<Pong>(new Ping { Value = 41 });
            executor.Dispatch(new Note { Text = "note" });

            Assert.Equal(42, pong.Value);
            Assert.Equal(new[] { "before", "handle", "after", "note" }, m_container.Resolve<CallLog>().Calls);
        }

        [Fact]
        public void Async_requests_call_back_on_a_worker_thread()
        {
            IRequestExecutor executor = m_container.Resolve<IRequestExecutor>();
            int caller = Thread.CurrentThread.ManagedThreadId;
            // worker starts equal to caller, so the inequality assertion fails unless the callback
            // really ran on another thread.
            int worker = caller;

            // The wrapper records the callback's thread before handing the result on to Wait;
            // Value 1 must come back as 2.
            ExecutionCallback<Pong> result = Wait<ExecutionCallback<Pong>>(cb => executor.DispatchAsync<Pong>(new Ping { Value = 1 },
                r => { worker = Thread.CurrentThread.ManagedThreadId; cb(r); }));
            // A one-way note gets a callback without a result, only success or failure.
            ExecutionCallback sent = Wait<ExecutionCallback>(cb => executor.DispatchAsync(new Note { Text = "x" }, cb));

            Assert.True(result.Success);
            Assert.Equal(2, result.Result.Value);
            Assert.NotEqual(caller, worker);
            Assert.True(sent.Success);
            Assert.Contains("x", m_container.Resolve<CallLog>().Calls);
        }

        [Fact]
        public void Handler_exception_reaches_the_callback_and_the_synchronous_caller()
        {
            IRequestExecutor executor = m_container.Resolve<IRequestExecutor>();

            // Value -1 makes PingHandler throw. Asynchronously the failure arrives wrapped, with
            // Cause holding the handler's exception, while the synchronous Dispatch rethrows that
            // exception type with its message.
            ExecutionCallback<Pong> result = Wait<ExecutionCallback<Pong>>(cb => executor.DispatchAsync<Pong>(new Ping { Value = -1 }, cb));
            InvalidOperationException thrown = Assert.Throws<InvalidOperationException>(() => executor.Dispatch<Pong>(new Ping { Value = -1 }));

            Assert.False(result.Success);
            Assert.IsType<InvalidOperationException>(result.InnerException.Cause);
            Assert.Equal("negative", thrown.Message);
            // Neither failing run reached AfterHandle, so "after" never appears in the log.
            Assert.DoesNotContain("after", m_container.Resolve<CallLog>().Calls);
        }

        [Fact]
        public void Published_event_reaches_the_subscriber_of_its_topic()
        {
            TopicArgs args = new TopicArgs();
            Publisher publisher = m_container.Resolve<Publisher>();
            Subscriber subscriber = m_container.Resolve<Subscriber>();

            publisher.Raise(args);

            Assert.Same(publisher, subscriber.Sender);
            Assert.Same(args, subscriber.Received);
        }

        [Fact]
        public void Monitor_event_reaches_monitor_methods_inherited_ones_included()
        {
            IMonitoringEngine engine = m_container.Resolve<IMonitoringEngine>();
            LifecycleWatcher watcher = m_container.Resolve<LifecycleWatcher>();
            Guid user = Guid.NewGuid();
            Exception error = new Exception();

            engine.Publish(new AuthenticatedMonitorEvent { UserId = user });
            engine.Publish(new ConnectionClosedMonitorEvent { Exception = error });
            engine.Publish(new ConnectedMonitorEvent());

            Assert.Equal(user, watcher.AuthenticatedUser);
            Assert.Same(error, watcher.ClosedWith);
            Assert.True(watcher.Connected);
        }

        [Fact]
        public void Request_type_without_handler_fails_the_install()
        {
            // This is a bare container with only the typed factory facility, added before the
            // execution facility as in EngineInstaller.
            WindsorContainer container = new WindsorContainer();
            container.AddFacility<Castle.Facilities.TypedFactory.TypedFactoryFacility>();

            // The execution facility is pointed at the model assembly, where UpdateAvatarRequest
            // has no handler registered in this container, so the install must throw and name that
            // type.
            FacilityException ex = Assert.Throws<FacilityException>(() => container.Install(new InstallFacility()));
            Assert.Contains("UpdateAvatarRequest", ex.Message);
        }

        private class InstallFacility : Castle.MicroKernel.Registration.IWindsorInstaller
        {
            public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
            {
                container.AddFacility<IMEngineExecutionFacility>(f => f.RequestAssembly = typeof(RequestBase).Assembly);
            }
        }
    }
}
