/*
 * Maps an oriented vector, or a double converted to one through PointHelper, to a screen offset.
 */
using System.Windows;
using Dalsavik.Tools.Maths;

namespace Dalsavik.Windows.UI.Tools
{
    static class Placement
    {
        public static double Lengh = 0.9;
        public static double ScaleProjection = 0.75;

        const double ScaleAtenuation = 0.25;

        public static Point GetPlacement(Point orientedVector, out double scale)
        {
            double size = 0.7; scale = 1;
            // Both axes are scaled by 0.7 and scale is always 1. For example (1, 0.5) becomes
            // (0.7, 0.35).
            return new Point(size * orientedVector.X, size * orientedVector.Y + 0);
        }

        public static Point GetPlacement(double mousePoint, out double scale)
        {            
            return Placement.GetPlacement(PointHelper.ToOrientedVector(mousePoint), out scale);
        }
    }
}
