/*
 * Stores conference histories. Active histories go through the base repository, keyed by Guid.
 * Ended and scheduled histories have their own add, delete and find members. The FindAll methods
 * return IQueryable, so callers can compose filters on the results. Clear and MergeUser act on the
 * whole store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Activities;

namespace Dalsavik.IM.Repositories
{
    internal interface IConferenceActivityRepository : IRepository<Guid, ActiveConferenceHistory>
    {
        void AddEndedActivities(IEnumerable<EndedConferenceHistory> endedConferenceActivities);

        void AddEndedActivity(EndedConferenceHistory endedConferenceHistory);

        void DeleteEndedActivity(EndedConferenceHistory endedConferenceHistory);

        void AddScheduledActivities(IEnumerable<ScheduledConferenceHistory> endedConferenceActivities);

        void AddScheduledActivity(ScheduledConferenceHistory endedConferenceConferenceHistories);

        void DeleteScheduledActivity(ScheduledConferenceHistory endedConferenceConferenceHistories);

        IQueryable<EndedConferenceHistory> FindAllEndedActivities();

        IQueryable<ScheduledConferenceHistory> FindAllScheduledActivities();

        /// <summary>
        /// The lookup takes a string id, while the base repository is keyed by Guid.
        /// </summary>
        ScheduledConferenceHistory FindScheduledActivityById(string id);

        void Clear();

        /// <summary>
        /// Takes a source profile and a target profile, in that order.
        /// </summary>
        void MergeUser(ShortProfile src, ShortProfile target);
    }
}
