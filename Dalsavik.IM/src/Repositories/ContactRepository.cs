/*
 * In-memory store of Contact objects keyed by Guid, adding nothing of its own.
 */
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Model.Domain;
using System;

namespace Dalsavik.IM.Repositories
{
    internal class ContactRepository : InMemoryRepository<Guid, Contact>, IContactRepository
    {
    }
}
