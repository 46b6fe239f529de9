using System;
using System.Windows;

namespace Dalsavik.Windows.UI.Tools
{
    static class Extensions
    {
        /// <summary>
        /// The point clamped into the bounds, so (-5, 300) in (0, 0, 100, 200) gives (0, 200).
        /// </summary>
        public static Point Restraint(Rect bounds, Point point)
        {
            return new Point(Math.Min(Math.Max(point.X, bounds.Left), bounds.Right),
                             Math.Min(Math.Max(point.Y, bounds.Top), bounds.Bottom));
        }
    }
}
