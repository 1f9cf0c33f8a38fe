// Stand-in of the CAD import library's geometry helpers (the library is not served): only what the project calls.
using System;

namespace CADImport
{
    public static class CADMath
    {
        public static double Radian(double degrees)
        {
            return degrees * Math.PI / 180.0;
        }

        /// <summary>The point moved by the matrix.</summary>
        public static void GetTransPointCoords(DPoint point, CADMatrix matrix, ref double x, ref double y, ref double z)
        {
            x = point.x * matrix[0, 0] + point.y * matrix[1, 0] + point.z * matrix[2, 0] + matrix[3, 0];
            y = point.x * matrix[0, 1] + point.y * matrix[1, 1] + point.z * matrix[2, 1] + matrix[3, 1];
            z = point.x * matrix[0, 2] + point.y * matrix[1, 2] + point.z * matrix[2, 2] + matrix[3, 2];
        }
    }
}
