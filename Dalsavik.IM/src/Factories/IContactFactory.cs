using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Factories
{
    /// <summary>
    /// Implemented by KernelReleasingFactory; Destroy hands a contact built by the container back to it.
    /// </summary>
    internal interface IContactFactory
    {
        void Destroy(Contact contact);
    }
}
