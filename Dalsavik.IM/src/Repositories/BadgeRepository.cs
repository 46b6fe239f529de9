/*
 * In-memory store of Badge objects keyed by BadgeType, adding no members to InMemoryRepository.
 */
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Repositories
{
    internal class BadgeRepository : InMemoryRepository<BadgeType, Badge>, IBadgeRepository
    {
    }
}
