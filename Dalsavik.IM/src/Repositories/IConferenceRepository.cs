using System;
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Model.Domain.Conferences;

namespace Dalsavik.IM.Repositories
{
    /// <summary>
    /// Stores the conferences under their Guid.
    /// </summary>
    internal interface IConferenceRepository : IRepository<Guid, Conference>
    {
    }
}
