/*
 * Point math on Revit XYZ values: projecting onto a line, distance, the signed angle on a plane,
 * and stepping along a direction by running lengths.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace RENLATIA.Common.Revit
{
    /// <summary>
    /// 点（XYZ）工具
    /// </summary>
    public class XcXYZUtilitys
    {
        /// <summary>
        /// 点在线（延长线）上的垂足
        /// </summary>
        public static XYZ GetProjectPoint(Line line, XYZ point)
        {
            XYZ start = line.GetEndPoint(0);
            XYZ direction = line.Direction;
            // Projects (point - start) onto the unit direction without clamping, so the result may
            // lie past the ends; start (0,0,0), direction X and point (5,3,0) give (5,0,0).
            return start + direction * (point - start).DotProduct(direction);
        }

        /// <summary>
        /// 两点间距离
        /// </summary>
        public static double DistanceToPoint(XYZ point1, XYZ point2)
        {
            return point1.DistanceTo(point2);
        }

        /// <summary>
        /// 在面所在平面上，从 from 逆时针（绕面的法向）转到 to 的角度，[0, 2π)
        /// </summary>
        public static double AngleOnPlane(PlanarFace planarFace, XYZ from, XYZ to)
        {
            // The angle is measured about the face normal, so turning the face over reverses the
            // sense.
            return from.AngleOnPlaneTo(to, planarFace.FaceNormal);
        }

        /// <summary>
        /// 从 begin 朝 end 方向，依次累加 lens 中的长度得到的各点
        /// </summary>
        public static List<XYZ> Calulate(XYZ begin, XYZ end, List<double> lens)
        {
            XYZ direction = (end - begin).Normalize();
            var points = new List<XYZ>();
            double distance = 0;
            foreach (double len in lens)
            {
                // Lengths add up: with end on +X and lens [1,2,3], points land at 1, 3 and 6; end
                // sets only the direction, so points may pass it.
                distance += len;
                points.Add(begin + direction * distance);
            }
            return points;
        }
    }
}
