/*
 * In-memory store of IEvent items keyed by Guid; the class body is empty.
 */
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Model.Domain.Events;
using System;

namespace Dalsavik.IM.Repositories
{
    internal class EventsRepository : InMemoryRepository<Guid, IEvent>, IEventsRepository
    {
    }
}
