// Stands in for CommonServiceLocator.WindsorAdapter's WindsorServiceLocator (the package is not served):
// the common service locator's IServiceLocator answered by a Castle Windsor container.
using System;
using System.Collections.Generic;
using System.Linq;
using Castle.Windsor;

namespace CommonServiceLocator.WindsorAdapter
{
    public class WindsorServiceLocator : ServiceLocatorImplBase
    {
        private readonly IWindsorContainer container;

        public WindsorServiceLocator(IWindsorContainer container)
        {
            this.container = container;
        }

        protected override object DoGetInstance(Type serviceType, string key)
        {
            return key != null ? container.Resolve(key, serviceType) : container.Resolve(serviceType);
        }

        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
        {
            return container.ResolveAll(serviceType).Cast<object>();
        }
    }
}
