/*
 * Checks that every public service interface of the API namespace resolves from the installed
 * container to an instance of that interface.
 */
using System;
using System.Linq;
using Castle.Windsor;
using Dalsavik.IM.API;
using Xunit;

namespace Dalsavik.IM.Tests
{
    public class IMInstallerTests
    {
        [Fact]
        public void Every_public_service_resolves_from_the_installed_container()
        {
            using (IWindsorContainer container = IMContainer.Create())
            {
                Type[] services = typeof(IAuthenticationService).Assembly.GetTypes()
                    .Where(t => t.IsInterface && t.IsPublic && t.Namespace == "Dalsavik.IM.API" && t.Name.EndsWith("Service")).ToArray();

                // The fixed count of 18 fails the test when a service interface is added or
                // removed, so the checked list cannot change unnoticed.
                Assert.Equal(18, services.Length);
                foreach (Type service in services)
                {
                    Assert.IsAssignableFrom(service, container.Resolve(service));
                }
            }
        }
    }
}
