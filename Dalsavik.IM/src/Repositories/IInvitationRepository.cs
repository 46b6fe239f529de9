using System;
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Repositories
{
    /// <summary>
    /// Stores the conference invitations under their conference Guid.
    /// </summary>
    internal interface IInvitationRepository : IRepository<Guid, Invitation>
    {
    }
}
