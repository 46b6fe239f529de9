namespace Dalsavik.Presentation.Tools
{
    using System;
    using System.Collections.Generic;
    using System.Windows;

    public static class Extensions
    {
        /// <summary>
        /// The room position in polar form, as the audio engine takes it.
        /// </summary>
        public static PolarPoint ToPolar(this Point point)
        {
            return new PolarPoint(Math.Sqrt(point.X * point.X + point.Y * point.Y), Math.Atan2(point.Y, point.X));
        }

        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (T item in items)
            {
                action(item);
            }
        }
    }
}
