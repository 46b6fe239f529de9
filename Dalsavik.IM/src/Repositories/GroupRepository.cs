/*
 * In-memory store of Group objects keyed by GroupId, adding no members.
 */
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Repositories
{
    internal class GroupRepository : InMemoryRepository<GroupId, Group>, IGroupRepository
    {
    }
}
