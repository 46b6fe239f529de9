/*
 * Keeps values in one dictionary keyed by each value's Key, and every read and write locks that
 * dictionary so calls from several threads don't interleave. Adding overwrites, deleting ignores
 * absent keys, and lookups return default on a miss. FindAll and FindBy work on a copied list, so
 * callers enumerate outside the lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalsavik.IM.Engine.DataStore
{
    /// <summary>
    /// Thread-safe store in a dictionary keyed by each value's Key.
    /// </summary>
    public class InMemoryRepository<TKey, TValue> : IRepository<TKey, TValue> where TValue : IHasKey<TKey>
    {
        /// <summary>
        /// Also serves as the lock object. Sequences passed to the batch methods are enumerated
        /// while this lock is held.
        /// </summary>
        private readonly Dictionary<TKey, TValue> m_values = new Dictionary<TKey, TValue>();

        public void Add(TValue value)
        {
            lock (m_values)
            {
                // Indexer assignment replaces an existing entry, where Dictionary.Add would throw
                // on a duplicate key.
                m_values[value.Key] = value;
            }
        }

        public void Add(IEnumerable<TValue> values)
        {
            lock (m_values)
            {
                // When two values in the sequence share a key, the later one wins.
                foreach (TValue value in values)
                    m_values[value.Key] = value;
            }
        }

        public void Delete(TValue value)
        {
            Delete(value.Key);
        }

        public void Delete(TKey key)
        {
            lock (m_values)
            {
                // Remove returns false for a missing key, so deleting an absent value does
                // nothing.
                m_values.Remove(key);
            }
        }

        public void Delete(IEnumerable<TKey> keys)
        {
            lock (m_values)
            {
                foreach (TKey key in keys)
                    m_values.Remove(key);
            }
        }

        public TValue FindById(TKey key)
        {
            TValue value;
            lock (m_values)
            {
                // On a miss, TryGetValue sets value to default(TValue), which is null for
                // reference types.
                m_values.TryGetValue(key, out value);
            }
            return value;
        }

        public IEnumerable<TValue> FindByIds(IEnumerable<TKey> keys)
        {
            List<TValue> found = new List<TValue>();
            lock (m_values)
            {
                foreach (TKey key in keys)
                {
                    TValue value;
                    if (m_values.TryGetValue(key, out value))
                        found.Add(value);
                }
            }
            return found;
        }

        public TValue FindBy(Func<TValue, bool> predicate)
        {
            // The predicate runs on the snapshot outside the lock, so it may call back into this
            // repository.
            return FindAll().FirstOrDefault(predicate);
        }

        public IQueryable<TValue> FindAll()
        {
            lock (m_values)
            {
                // ToList copies the values while locked. Returning the live Values collection
                // would let callers enumerate it during a concurrent change.
                return m_values.Values.ToList().AsQueryable();
            }
        }

        public void Flush()
        {
            lock (m_values)
            {
                m_values.Clear();
            }
        }
    }
}
