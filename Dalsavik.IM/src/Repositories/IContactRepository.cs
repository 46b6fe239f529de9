using System;
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Repositories
{
    /// <summary>
    /// Stores the contacts under their user Guid.
    /// </summary>
    internal interface IContactRepository : IRepository<Guid, Contact>
    {
    }
}
