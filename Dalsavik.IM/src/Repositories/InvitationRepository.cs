/*
 * In-memory store of Invitation objects keyed by Guid, adding no members of its own.
 */
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Model.Domain;
using System;

namespace Dalsavik.IM.Repositories
{
    internal class InvitationRepository : InMemoryRepository<Guid, Invitation>, IInvitationRepository
    {
    }
}
