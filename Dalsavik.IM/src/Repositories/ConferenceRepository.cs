/*
 * In-memory store of Conference objects keyed by Guid, with no members beyond
 * InMemoryRepository's.
 */
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Model.Domain.Conferences;
using System;

namespace Dalsavik.IM.Repositories
{
    internal class ConferenceRepository : InMemoryRepository<Guid, Conference>, IConferenceRepository
    {
    }
}
