using System;
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Repositories
{
    /// <summary>
    /// Stores contact events under their Guid.
    /// </summary>
    internal interface IEventRepository : IRepository<Guid, IEvent>
    {
    }
}
