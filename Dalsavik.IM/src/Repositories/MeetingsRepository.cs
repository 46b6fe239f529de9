/*
 * In-memory IMeeting store keyed by Guid, exposing a lock object that this class never takes
 * itself.
 */
using Dalsavik.IM.Model.Domain.Meetings;
using System;
using Dalsavik.IM.Engine.DataStore;

namespace Dalsavik.IM.Repositories
{
    internal class MeetingsRepository : InMemoryRepository<Guid, IMeeting>, IMeetingsRepository
    {
        public object Lock { get { return m_Lock; } }
        private object m_Lock = new object();
    }
}
