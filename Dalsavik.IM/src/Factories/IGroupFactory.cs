using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Factories
{
    /// <summary>
    /// Implemented by KernelReleasingFactory; Destroy hands a group built by the container back to it.
    /// </summary>
    internal interface IGroupFactory
    {
        void Destroy(Group group);
    }
}
