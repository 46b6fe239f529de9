using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Repositories
{
    /// <summary>
    /// Stores badges under their badge type.
    /// </summary>
    internal interface IBadgeRepository : IRepository<BadgeType, Badge>
    {
    }
}
