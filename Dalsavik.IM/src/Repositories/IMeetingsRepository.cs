/*
 * A Guid-keyed repository of meetings that also exposes an object for callers to lock on.
 */
using System;
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Model.Domain.Meetings;

namespace Dalsavik.IM.Repositories
{
    internal interface IMeetingsRepository : IRepository<Guid, IMeeting>
    {
        object Lock { get; }
    }    
}
