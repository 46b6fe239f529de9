/*
 * Keeps conference histories in three in-memory places: active ones in the inherited Guid-keyed
 * store, ended ones in a list, and scheduled ones in a dictionary keyed by their string Id. The
 * ended list and the scheduled dictionary each act as their own lock. Reads hand back snapshot
 * copies as IQueryable, MergeUser rewrites a user across the ended and active histories, and Clear
 * empties all three.
 */
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Activities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalsavik.IM.Repositories
{
    internal class ConferenceActivityRepository : InMemoryRepository<Guid, ActiveConferenceHistory>, IConferenceActivityRepository
    {
        /// <summary>
        /// Ended histories in insertion order; duplicates are allowed, and the list object is also
        /// its lock.
        /// </summary>
        readonly List<EndedConferenceHistory> m_endedConferenceActivities;
        /// <summary>
        /// Scheduled histories keyed by their Id; keys must be unique, and the dictionary object
        /// also serves as its lock.
        /// </summary>
        readonly Dictionary<string, ScheduledConferenceHistory> m_scheduledConferenceActivities;

        public ConferenceActivityRepository()
        {
            m_endedConferenceActivities = new List<EndedConferenceHistory>();
            m_scheduledConferenceActivities = new Dictionary<string, ScheduledConferenceHistory>();
        }

        public void AddEndedActivities(IEnumerable<EndedConferenceHistory> endedConferenceActivities)
        {
            lock(m_endedConferenceActivities)
            {
                // AddRange enumerates the whole input while the lock is held, so a slow or lazy
                // sequence blocks other ended-list callers until it finishes.
                m_endedConferenceActivities.AddRange(endedConferenceActivities);
            }
        }

        public void AddEndedActivity(EndedConferenceHistory endedConferenceHistory)
        {
            lock (m_endedConferenceActivities)
            {
                m_endedConferenceActivities.Add(endedConferenceHistory);
            }
        }

        public IQueryable<EndedConferenceHistory> FindAllEndedActivities()
        {
            lock (m_endedConferenceActivities)
            {
                // Copies the list inside the lock; queries over the result see a fixed snapshot
                // that later adds or deletes do not change.
                return new List<EndedConferenceHistory>(m_endedConferenceActivities).AsQueryable();
            }
        }

        public void DeleteEndedActivity(EndedConferenceHistory endedConferenceHistory)
        {
            lock (m_endedConferenceActivities)
            {
                // Remove drops only the first equal entry and does nothing when none matches.
                m_endedConferenceActivities.Remove(endedConferenceHistory);
            }
        }
        
        public IQueryable<ScheduledConferenceHistory> FindAllScheduledActivities()
        {
            lock (m_scheduledConferenceActivities)
            {
                // Copies the dictionary values under the lock, so later changes don't show through
                // the returned query.
                return new List<ScheduledConferenceHistory>(m_scheduledConferenceActivities.Values).AsQueryable();
            }
        }

        public void MergeUser(ShortProfile src, ShortProfile target)
        {
            // Walks the ended list under its lock, so a concurrent add or delete waits for the loop.
            lock (m_endedConferenceActivities)
            {
                foreach (EndedConferenceHistory h in m_endedConferenceActivities)
                {
                    h.MergeUser(src, target);
                }
            }
            // Active histories are walked after the ended lock is released, through the inherited
            // FindAll.
            foreach (var h in FindAll())
            {
                h.MergeUser(src, target);
            }
        }

        public void AddScheduledActivities(IEnumerable<ScheduledConferenceHistory> scheduledConferenceActivities)
        {
            lock (m_scheduledConferenceActivities)
            {
                // Dictionary.Add throws on a duplicate Id, and entries added earlier in the same
                // batch stay in place.
                foreach(ScheduledConferenceHistory conf in scheduledConferenceActivities)
                    m_scheduledConferenceActivities.Add(conf.Id, conf);
            }
        }

        public void AddScheduledActivity(ScheduledConferenceHistory scheduledConferenceConferenceHistory)
        {
            lock(m_scheduledConferenceActivities)
            {
                // Throws if a history with the same Id is already present.
                m_scheduledConferenceActivities.Add(scheduledConferenceConferenceHistory.Id, scheduledConferenceConferenceHistory);
            }
        }

        public ScheduledConferenceHistory FindScheduledActivityById(string id)
        {
            ScheduledConferenceHistory ret = null;

            lock(m_scheduledConferenceActivities)
            {
                // A missing id leaves ret null, so callers get null rather than an exception; a
                // null id throws.
                m_scheduledConferenceActivities.TryGetValue(id, out ret);
            }
            return ret;
        }

        public void DeleteScheduledActivity(ScheduledConferenceHistory scheduledConferenceConferenceHistory)
        {
            // Takes the scheduled-dictionary lock, so this removal is ordered against the other
            // scheduled operations.
            lock (m_scheduledConferenceActivities)
            {
                // Removal is by Id; an Id that is not present is ignored.
                m_scheduledConferenceActivities.Remove(scheduledConferenceConferenceHistory.Id);
            }
        }
        
        /// <summary>
        /// Empties the active store, then the scheduled and ended collections, under the
        /// ended-list lock; the scheduled dictionary is also cleared under its own lock.
        /// </summary>
        public void Clear()
        {
            lock(m_endedConferenceActivities)
            {
                Flush();
                // The scheduled lock is taken inside the ended lock; any other code that holds
                // both must take them in this same order, or the two can deadlock.
                lock (m_scheduledConferenceActivities)
                {
                    m_scheduledConferenceActivities.Clear();
                }
                m_endedConferenceActivities.Clear();
            }
        }
    }
}
