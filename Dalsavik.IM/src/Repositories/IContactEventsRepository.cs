using System;
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Repositories
{
    /// <summary>
    /// Stores the contact events under their Guid.
    /// </summary>
    internal interface IContactEventsRepository : IRepository<Guid, IEvent>
    {
    }
}
