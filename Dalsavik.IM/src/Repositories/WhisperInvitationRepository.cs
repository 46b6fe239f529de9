/*
 * In-memory store of WhisperInvitation objects keyed by string, adding no members.
 */
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Repositories
{
    internal class WhisperInvitationRepository : InMemoryRepository<string, WhisperInvitation>, IWhisperInvitationRepository
    {
    }
}
