namespace Pelmevel.DotNETKit.Enumerable
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Extension methods for sequences.
    /// </summary>
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Runs the action on every item of the sequence, in order.
        /// </summary>
        /// <typeparam name="T">Type of the items.</typeparam>
        /// <param name="items">Sequence.</param>
        /// <param name="action">Action to run on each item.</param>
        public static void Apply<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items)
            {
                action(item);
            }
        }
    }
}
