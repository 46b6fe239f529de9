namespace Dalsavik.Tools.Maths
{
    using System;
    using System.Windows;
    using System.Windows.Media;

    public static class PointHelper
    {
        /// <summary>
        /// Unit vector at the angle (radians) from the X axis.
        /// </summary>
        public static Point ToOrientedVector(double angle)
        {
            return new Point(Math.Cos(angle), Math.Sin(angle));
        }

        /// <summary>
        /// From the point where the element's center goes to the point where its top-left corner
        /// goes.
        /// </summary>
        public static Point FromCenter(this Point center, FrameworkElement element)
        {
            return new Point(center.X - element.ActualWidth / 2, center.Y - element.ActualHeight / 2);
        }

        /// <summary>
        /// From the element's top-left corner to its center; the reverse of FromCenter.
        /// </summary>
        public static Point ToCenter(this Point topLeft, FrameworkElement element)
        {
            return new Point(topLeft.X + element.ActualWidth / 2, topLeft.Y + element.ActualHeight / 2);
        }

        public static Point Remove(this Point point, Point offset)
        {
            return new Point(point.X - offset.X, point.Y - offset.Y);
        }

        public static Point Round(this Point point)
        {
            return new Point(Math.Round(point.X), Math.Round(point.Y));
        }

        /// <summary>
        /// Translates by the offset rounded to whole pixels, so the element stays sharp.
        /// </summary>
        public static Matrix TranslateRouded(this Matrix matrix, Point offset)
        {
            matrix.Translate(Math.Round(offset.X), Math.Round(offset.Y));
            return matrix;
        }
    }
}
