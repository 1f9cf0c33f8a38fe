/*
 * Helpers for testing directions by angle, comparing numbers within a tolerance, and getting an
 * element's solid.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.Common.Revit
{
    /// <summary>
    /// 方向、角度、数值比较与构件实体
    /// </summary>
    public static class XcPublicUtilitys
    {
        /// <summary>
        /// 两个方向平行（同向或反向）
        /// </summary>
        public static bool CheckDirection(XYZ direction1, XYZ direction2)
        {
            // 180 accepts both the same direction (0°) and the opposite one (180°).
            return CheckAngle(direction1, direction2, 180);
        }

        /// <summary>
        /// 两个方向所在直线的夹角为 angle 度（不分正反，180 度即平行）
        /// </summary>
        public static bool CheckAngle(XYZ direction1, XYZ direction2, double angle)
        {
            double degrees = direction1.AngleTo(direction2) * 180 / Math.PI;
            // The tolerance is 0.01 degree, and the second test accepts the supplementary angle:
            // angle 30 matches 30 or 150, and 180 matches 180 or 0.
            return Math.Abs(degrees - angle) < 0.01 || Math.Abs(degrees - (180 - angle)) < 0.01;
        }

        /// <summary>
        /// 两个数在精度内相等
        /// </summary>
        public static bool DbEquals(this double value1, double value2)
        {
            return value1.IsAlmostEqual(value2);
        }

        /// <summary>
        /// 构件几何中第一个有体积的实体，没有时为 null
        /// </summary>
        public static Solid GetSolid(this Element element)
        {
            // Only top-level geometry objects are checked, and solids with zero volume are
            // skipped.
            return element.get_Geometry(new Options()).OfType<Solid>().FirstOrDefault(solid => solid.Volume > 0);
        }
    }
}
