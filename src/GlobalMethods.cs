using System;

namespace PntBreak2
{
    public static class GlobalMethods
    {
        /// <summary>
        /// Turns off the display of both fitted curves.
        /// </summary>
        public static void SetAllCurvesShowToFALSE()
        {
            GlobalVars.showSineCurve = false;
            GlobalVars.showLineCurve = false;
        }

        /// <summary>
        /// Distance from point P to the line through L with direction D: |(P - L) x D| / |D|.
        /// </summary>
        public static void Dist1PointToLine(double px, double py, double pz, double dx, double dy, double dz,
                                            double lx, double ly, double lz, out double dist)
        {
            double ax = px - lx, ay = py - ly, az = pz - lz;
            double cx = ay * dz - az * dy;
            double cy = az * dx - ax * dz;
            double cz = ax * dy - ay * dx;
            dist = Math.Sqrt(cx * cx + cy * cy + cz * cz) / Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }
    }
}
