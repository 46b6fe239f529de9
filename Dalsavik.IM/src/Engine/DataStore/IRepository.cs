using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalsavik.IM.Engine.DataStore
{
    /// <summary>
    /// Store of values looked up by their key.
    /// </summary>
    public interface IRepository<TKey, TValue> where TValue : IHasKey<TKey>
    {
        /// <summary>
        /// Replaces a stored value with the same key.
        /// </summary>
        void Add(TValue value);

        void Add(IEnumerable<TValue> values);

        void Delete(TValue value);

        void Delete(TKey key);

        void Delete(IEnumerable<TKey> keys);

        /// <summary>
        /// Null (default) when no value has this key.
        /// </summary>
        TValue FindById(TKey key);

        /// <summary>
        /// The stored values among these keys; unknown keys are skipped.
        /// </summary>
        IEnumerable<TValue> FindByIds(IEnumerable<TKey> keys);

        /// <summary>
        /// The first value that matches, or null (default).
        /// </summary>
        TValue FindBy(Func<TValue, bool> predicate);

        /// <summary>
        /// A snapshot, which later changes of the store do not affect.
        /// </summary>
        IQueryable<TValue> FindAll();

        /// <summary>
        /// Removes every value.
        /// </summary>
        void Flush();
    }
}
