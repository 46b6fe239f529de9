/*
 * Registers the synchronous and asynchronous dispatchers as transient components with typed
 * factories. Once the container finishes registration, it checks that each concrete request type
 * of the configured assembly has a registered handler. If any lack one, it throws a
 * FacilityException listing all their full names, so the gap shows at startup rather than at
 * dispatch.
 */
using System;
using System.Linq;
using System.Reflection;
using Castle.Facilities.TypedFactory;
using Castle.MicroKernel.Facilities;
using Castle.MicroKernel.Registration;
using Dalsavik.IM.Engine.Execution.Factories;

namespace Dalsavik.IM.Engine.Execution.Windsor
{
    /// <summary>
    /// Registers the dispatchers and their typed factories (the TypedFactoryFacility must be
    /// added first). Once registration is complete, every concrete request type of
    /// RequestAssembly must have a handler.
    /// </summary>
    public class IMEngineExecutionFacility : AbstractFacility
    {
        public Assembly RequestAssembly { get; set; }

        protected override void Init()
        {
            Kernel.Register(
                Component.For<IRequestDispatcher>().ImplementedBy<RequestDispatcher>().LifestyleTransient(),
                Component.For<IAsyncRequestDispatcher>().ImplementedBy<AsyncRequestDispatcher>().LifestyleTransient(),
                Component.For<IRequestDispatcherFactory>().AsFactory(),
                Component.For<IAsyncRequestDispatcherFactory>().AsFactory());

            // Deferred to RegistrationCompleted so that handlers registered after this facility
            // still count.
            Kernel.RegistrationCompleted += (sender, e) => CheckHandlers();
        }

        private void CheckHandlers()
        {
            if (RequestAssembly == null)
                return;

            // Abstract types, and types that are not requests (HandlerService gives null for
            // them), are skipped.
            string[] missing = RequestAssembly.GetTypes()
                .Where(t => !t.IsAbstract && HandlerService(t) != null && !Kernel.HasComponent(HandlerService(t)))
                .Select(t => t.FullName)
                .ToArray();
            if (missing.Length > 0)
                throw new FacilityException("No handler registered for " + string.Join(", ", missing));
        }

        private static Type HandlerService(Type requestType)
        {
            // RequestBase is tested before OneWayRequest; a type of neither kind yields null.
            if (typeof(RequestBase).IsAssignableFrom(requestType))
                return typeof(IRequestHandler<>).MakeGenericType(requestType);
            if (typeof(OneWayRequest).IsAssignableFrom(requestType))
                return typeof(IOneWayRequestHandler<>).MakeGenericType(requestType);
            return null;
        }
    }
}
