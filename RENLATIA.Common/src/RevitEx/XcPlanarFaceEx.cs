using Autodesk.Revit.DB;
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace RENLATIA.Common.RevitEx
{
    /// <summary>
    /// PlanarFace扩展
    /// </summary>
    public static class XcPlanarFaceEx
    {
        /// <summary>
        /// 判断点是否在Face面内
        /// </summary>
        /// <param name="planarFace"></param>
        /// <param name="point"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Contains(this PlanarFace planarFace, XYZ point)
        {
            BoundingBoxUV bb = planarFace.GetBoundingBox();
            // Uses the UV box centre as a reference point on the face.
            UV uvCenter = (bb.Max + bb.Min) / 2;
            UV centerUV = new UV(uvCenter.U, uvCenter.V);
            XYZ center = planarFace.Evaluate(centerUV);

            // The (u, v) of the point's foot on the plane, which may lie outside the face.
            XYZ offset = point - planarFace.Origin;
            UV uv = new UV(offset.DotProduct(planarFace.XVector), offset.DotProduct(planarFace.YVector));
            XYZ pointOnPlane = planarFace.Evaluate(uv);

            // Tests that foot against the face's actual boundary.
            if (planarFace.IsInside(uv))
            {
                return true;
            }

            else
            {
                return false;
            }
        }

        /// <summary>
        /// 判断点是否位于face面内
        /// </summary>
        /// <param name="planarFace"></param>
        /// <param name="point"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Contains2(this PlanarFace planarFace, XYZ point)
        {
            BoundingBoxUV bb = planarFace.GetBoundingBox();

            UV uv = planarFace.Project(point).UVPoint;

            // Tests against the UV bounding rectangle only, so points in holes or in cut-away
            // corners of a non-rectangular face still count as inside.
            if (uv.U >= bb.Min.U && uv.U <= bb.Max.U && uv.V >= bb.Min.V && uv.V <= bb.Max.V)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 判断点是否在Face面内
        /// </summary>
        /// <param name="cylindricalFace"></param>
        /// <param name="point"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Contains(this CylindricalFace cylindricalFace, XYZ point)
        {
            BoundingBoxUV bb = cylindricalFace.GetBoundingBox();
            UV uvCenter = (bb.Max + bb.Min) / 2;
            UV centerUV = new UV(uvCenter.U, uvCenter.V);
            XYZ center = cylindricalFace.Evaluate(centerUV);

            // The (u, v) of the point's foot on the whole cylinder, which may lie outside the face.
            XYZ offset = point - cylindricalFace.Origin;
            double u = Math.Atan2(offset.DotProduct(cylindricalFace.get_Radius(1).Normalize()), offset.DotProduct(cylindricalFace.get_Radius(0).Normalize()));
            while (u < bb.Min.U) u += 2 * Math.PI;
            UV uv = new UV(u, offset.DotProduct(cylindricalFace.Axis));
            XYZ pointOnPlane = cylindricalFace.Evaluate(uv);

            if (cylindricalFace.IsInside(uv))
            {
                return true;
            }

            else
            {
                return false;
            }
        }
        /// <summary>
        /// 平面三角化后的顶点：平面的边界顶点
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Collections.Generic.List<XYZ> TriangulationMesh(this PlanarFace planarFace)
        {
            var points = new System.Collections.Generic.List<XYZ>();
            foreach (EdgeArray loop in planarFace.EdgeLoops)
                foreach (Edge edge in loop)
                    points.Add(edge.AsCurve().GetEndPoint(0));
            return points;
        }
    }
}
