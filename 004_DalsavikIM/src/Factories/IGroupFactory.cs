using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Factories
{
    /// <summary>
    /// Windsor typed factory; Destroy hands a group built by the container back to it.
    /// </summary>
    internal interface IGroupFactory
    {
        void Destroy(Group group);
    }
}
