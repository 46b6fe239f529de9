using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Repositories
{
    /// <summary>
    /// Stores the contact groups under their GroupId.
    /// </summary>
    internal interface IGroupRepository : IRepository<GroupId, Group>
    {
    }
}
