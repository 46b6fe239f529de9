/*
 * Holds contact events in memory, keyed by Guid.
 */
#region

using System;
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Model.Domain;

#endregion

namespace Dalsavik.IM.Repositories
{
    internal class EventRepository : InMemoryRepository<Guid, IEvent>, IEventRepository
    {
    }
}
