/*
 * Plane geometry on Revit points: the centre of a circle through two points with a signed radius,
 * and a point's distance to a bounding box, both using X and Y only.
 */
using System;
using Autodesk.Revit.DB;

namespace RENLATIA.CADTools.Common
{
    /// <summary>
    /// 平面几何
    /// </summary>
    public static class XcGeomUtils
    {
        /// <summary>
        /// 过两点、给定半径的圆的圆心（XY平面）：正半径在 p1 到 p2 方向的左侧，负半径在右侧；
        /// 半径小于半弦长时为弦的中点
        /// </summary>
        public static XYZ GetCircleCenter(XYZ p1, XYZ p2, double radius)
        {
            var mid = (p1 + p2) / 2;
            var chord = new XYZ(p2.X - p1.X, p2.Y - p1.Y, 0);
            double halfChord = chord.GetLength() / 2;
            if (halfChord == 0 || Math.Abs(radius) <= halfChord) return mid;
            double height = Math.Sqrt(radius * radius - halfChord * halfChord);
            var left = new XYZ(-chord.Y, chord.X, 0).Normalize();
            // E.g. p1 (0,0), p2 (2,0) and radius 2 give half chord 1, height √3, left normal (0,1)
            // and centre (1, 1.732); radius −2 gives (1, −1.732).
            return mid + left * (Math.Sign(radius) * height);
        }

        /// <summary>
        /// 平面上点到图元外框（XY）的距离：在框内为 0
        /// </summary>
        public static double DistanceToOutline(BoundingBoxXYZ box, XYZ point)
        {
            // Each axis counts only how far the point lies outside the box; e.g. box 0..10 by 0..5
            // and point (13,9) give 3 and 4, so the distance is 5.
            double dx = Math.Max(0, Math.Max(box.Min.X - point.X, point.X - box.Max.X));
            double dy = Math.Max(0, Math.Max(box.Min.Y - point.Y, point.Y - box.Max.Y));
            return Math.Sqrt(dx * dx + dy * dy);
        }
    }
}
