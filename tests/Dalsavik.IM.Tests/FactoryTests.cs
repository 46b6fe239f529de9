/*
 * Checks that a Conference resolved from the container built by IMContainer.Create is tracked by
 * the kernel's release policy. It then checks that IConferenceFactory.Destroy makes the policy
 * stop tracking it. The using block disposes the container when the test ends.
 */
using System;
using Castle.Windsor;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Factories;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.IM.Model.Monitor;
using Xunit;

namespace Dalsavik.IM.Tests
{
    public class FactoryTests
    {
        [Fact]
        public void Destroy_releases_a_conference_the_mapper_built_from_the_container()
        {
            using (IWindsorContainer container = IMContainer.Create())
            {
                container.Resolve<IMonitoringEngine>().Publish(new AuthenticatedMonitorEvent { UserId = Guid.NewGuid() });
                // The mapper builds conferences with container.Resolve (ConstructServicesUsing).
                Conference conference = container.Resolve<Conference>();
                Assert.True(container.Kernel.ReleasePolicy.HasTrack(conference));

                // Destroy gets the instance the policy tracks, so the assertion after it holds
                // only if Destroy releases it through this container.
                container.Resolve<IConferenceFactory>().Destroy(conference);

                // Released by the container, which disposes it (and its audio session) on release.
                Assert.False(container.Kernel.ReleasePolicy.HasTrack(conference));
            }
        }
    }
}
