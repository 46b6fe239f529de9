/*
 * Adds a Random extension that returns one element of a sequence, picked by a shared static Random
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalsavik.Windows.UI.Tools
{
    static class LinqRandomize
    {
        public static T Random<T>(this IEnumerable<T> input)
        {
            return EnumerableHelper<T>.Random(input);
        }
    }

    /// <summary>
    /// This class infer on T
    /// </summary>
    static class EnumerableHelper<E>
    {
        static Random r;

        static EnumerableHelper()
        {
            r = new Random();
        }

        public static T Random<T>(IEnumerable<T> input)
        {
            // Count and ElementAt each walk the input. On an empty sequence Next(0) gives 0, and
            // ElementAt(0) throws ArgumentOutOfRangeException.
            return input.ElementAt(r.Next(input.Count()));
        }
    }
}
