using Castle.MicroKernel;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Conferences;

namespace Dalsavik.IM.Factories
{
    /// <summary>
    /// Hands conferences, contacts and groups back to the kernel. They are built by the container
    /// (the mapper resolves them), not by a typed factory, whose Destroy would release only what it
    /// resolved itself.
    /// </summary>
    internal class KernelReleasingFactory : IConferenceFactory, IContactFactory, IGroupFactory
    {
        private readonly IKernel m_kernel;

        public KernelReleasingFactory(IKernel kernel)
        {
            m_kernel = kernel;
        }

        public void Destroy(Conference conference)
        {
            m_kernel.ReleaseComponent(conference);
        }

        public void DestroyDemo(DemoConference conference)
        {
            m_kernel.ReleaseComponent(conference);
        }

        public void Destroy(Contact contact)
        {
            m_kernel.ReleaseComponent(contact);
        }

        public void Destroy(Group group)
        {
            m_kernel.ReleaseComponent(group);
        }
    }
}
