namespace Dalsavik.Presentation.Tools
{
    using System;
    using System.Windows;

    /// <summary>
    /// A position given by its distance R from the origin and its angle Theta in radians from the
    /// X axis.
    /// </summary>
    public struct PolarPoint
    {
        public PolarPoint(double r, double theta)
            : this()
        {
            R = r;
            Theta = theta;
        }

        public double R { get; set; }

        public double Theta { get; set; }

        /// <summary>
        /// True for the default value, a position never set.
        /// </summary>
        public bool IsNull()
        {
            return R == 0 && Theta == 0;
        }

        public Point ToCartesian()
        {
            return new Point(R * Math.Cos(Theta), R * Math.Sin(Theta));
        }
    }
}
