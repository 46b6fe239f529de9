using System;
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Model.Domain.Events;

namespace Dalsavik.IM.Repositories
{
    /// <summary>
    /// Stores the events feed under the event Guid.
    /// </summary>
    internal interface IEventsRepository : IRepository<Guid, IEvent>
    {
    }
}
