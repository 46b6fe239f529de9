using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Repositories
{
    /// <summary>
    /// Stores the whisper invitations under their string key.
    /// </summary>
    internal interface IWhisperInvitationRepository : IRepository<string, WhisperInvitation>
    {
    }
}
