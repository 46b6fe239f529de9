/*
 * In-memory store of IEvent items keyed by Guid, adding nothing to InMemoryRepository.
 */
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Model.Domain;
using System;

namespace Dalsavik.IM.Repositories
{
    internal class ContactEventsRepository : InMemoryRepository<Guid, IEvent>, IContactEventsRepository
    {
    }
}
