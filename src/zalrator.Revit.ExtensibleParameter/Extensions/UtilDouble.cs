/*
 * Compares doubles within a tolerance: a value is almost zero when its magnitude is strictly below
 * 1e-09, and two values are almost equal when their difference is.
 */
using System;

namespace Autodesk.Revit.DB
{
    internal static class UtilDouble
    {
        public const double Tolerance = 1e-09;
        public static bool IsAlmostZero(this double a, double tolerance = Tolerance)
        {
            return tolerance > Math.Abs(a);
        }

        public static bool IsAlmostEqualTo(this double a, double b, double tolerance = Tolerance)
        {
            return (b - a).IsAlmostZero(tolerance);
        }
    }
}
