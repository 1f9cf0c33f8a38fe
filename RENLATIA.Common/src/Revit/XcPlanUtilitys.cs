/*
 * Finds planar faces of Revit element geometry by normal direction and tests where lines cross
 * those faces. GetPlanarFacesList filters a FaceArray down to PlanarFace entries whose normal
 * points the same way as a given vector, and GetPlanarFace, GetTopFace and GetBottomFace take the
 * first of them. CheckLineIntersectFace wraps Face.Intersect and reports the first point of an
 * Overlap; IsPointInPlan and IsElementUpFacesIntersectLine build on it. Geometry is read with
 * element.get_Geometry and only top-level Solid objects are examined, so solids inside a
 * GeometryInstance are not searched.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.Common.Revit
{
    /*
     * Autodesk.Revit.DB.PlanarFace 平面face
     * Autodesk.Revit.DB.CylindricalFace 圆柱体的face
     * XYZ.BasisZ.Negate only down ( downface ) 
     * */
    public class XcPlanUtilitys
    {

        /// <summary>
        /// 击打点在平面向量方向所构成的线段，是否有相交点
        /// </summary>
        /// <param name="planarFace"></param>
        /// <param name="point"></param>
        /// <returns></returns>
        public static bool IsPointInPlan(PlanarFace planarFace, XYZ point)
        {
            // PlanarFace.FaceNormal has unit length, so the test segment is one internal unit (one
            // foot) long; it meets the bounded face when the point lies on the face or up to one
            // foot behind it along the normal.
            var line = Line.CreateBound(point, point + planarFace.FaceNormal);
            return CheckLineIntersectFace(planarFace, line);
        }

        /// <summary>
        /// 返回元素面顶部或底部的几何Reference
        /// </summary>
        /// <param name="element"></param>
        /// <param name="direction"></param>
        /// <returns></returns>
        public static Reference GetPlanReference(Element element, XYZ direction)
        {
            // ComputeReferences must be set, or the Reference of the returned face is not filled
            // in.
            var force = new Options
            {
                ComputeReferences = true
            };
            foreach (var geoObj in element.get_Geometry(force))
            {
                if (geoObj is Solid solid)
                {
                    foreach (var face in solid.Faces)
                    {
                        // IsAlmostEqualTo uses Revit's default tolerance, so the face normal must
                        // match direction closely; the first match in geometry order wins, and
                        // null comes back when none matches.
                        if (face is PlanarFace planarFace && planarFace.FaceNormal.IsAlmostEqualTo(direction))
                        {
                            return planarFace.Reference;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 射线是否与平面相交
        /// </summary>
        /// <param name="face"></param>
        /// <param name="line"></param>
        /// <returns></returns>
        public static bool CheckLineIntersectFace(PlanarFace face, Line line)
        {
            XYZ intersectPoint;
            return CheckLineIntersectFace(face, line, out intersectPoint);
        }

        /// <summary>
        /// 射线是否与平面相交，并返回结果
        /// </summary>
        /// <param name="face"></param>
        /// <param name="line"></param>
        /// <param name="intersectPoint"></param>
        /// <returns></returns>
        public static bool CheckLineIntersectFace(PlanarFace face, Line line, out XYZ intersectPoint)
        {
            IntersectionResultArray results;
            // Only an Overlap result with at least one point counts, and only the first point is
            // passed out.
            if (face.Intersect(line, out results) == SetComparisonResult.Overlap && results != null && results.Size > 0)
            {
                intersectPoint = results.get_Item(0).XYZPoint;
                return true;
            }
            intersectPoint = null;
            return false;
        }

        /// <summary>
        /// 按normal，得到投影面face，并返回第一个face
        /// </summary>
        /// <param name="faceArray"></param>
        /// <param name="normal"></param>
        /// <returns></returns>
        public static PlanarFace GetPlanarFace(FaceArray faceArray, XYZ normal)
        {
            PlanarFace planarFace = null;
            var planarFaceList = GetPlanarFacesList(faceArray, normal);
            if (planarFaceList.Count > 0)
            {
                // When several faces face the same way, the first one in FaceArray order is
                // returned, and null when there is none.
                planarFace = planarFaceList[0];
            }
            return planarFace;
        }

        /// <summary>
        /// 按z轴得到顶面
        /// </summary>
        /// <param name="faceArray"></param>
        /// <returns></returns>
        public static PlanarFace GetTopFace(FaceArray faceArray)
        {
            return GetPlanarFace(faceArray, XYZ.BasisZ);
        }

        /// <summary>
        /// 按z轴相反的方向得到底面
        /// </summary>
        /// <param name="faceArray"></param>
        /// <returns></returns>
        public static PlanarFace GetBottomFace(FaceArray faceArray)
        {
            return GetPlanarFace(faceArray, XYZ.BasisZ.Negate());
        }

        /// <summary>
        /// 按normal，得到投影面face，并返回一个list，通过z轴的正反投影，得到底面，顶面
        /// </summary>
        /// <param name="faceArray"></param>
        /// <param name="normal"></param>
        /// <returns></returns>
        public static List<PlanarFace> GetPlanarFacesList(FaceArray faceArray, XYZ normal)
        {
            var planarFaces = new List<PlanarFace>();
            foreach (var face in faceArray)
            {
                // The cross product test accepts faces parallel to the normal, and the dot product
                // test keeps only those facing the same way as the normal.
                if (face is PlanarFace planarFace && normal.CrossProduct(planarFace.FaceNormal).GetLength().IsAlmostEqual(0) && normal.DotProduct(planarFace.FaceNormal) > 0)
                {
                    planarFaces.Add(planarFace);
                }
            }
            return planarFaces;
        }

        /// <summary>
        /// 判断线与元素面的相交结果
        /// </summary>
        /// <param name="element"></param>
        /// <param name="line"></param>
        /// <returns></returns>
        public static bool IsElementUpFacesIntersectLine(Element element, Line line)
        {
            var result = XYZ.Zero;
            return IsElementUpFacesIntersectLine(element, line, out result);
        }

        public static bool IsElementUpFacesIntersectLine(Element element, Line line, out XYZ intersectPoint)
        {
            intersectPoint = null;
            var upFaces = new List<PlanarFace>();
            // Default Options are used here, so no references are computed for these faces.
            foreach (var geoObj in element.get_Geometry(new Options()))
            {
                if (geoObj is Solid solid)
                {
                    foreach (var face in GetPlanarFacesList(solid.Faces, XYZ.BasisZ))
                    {
                        if (face.FaceNormal.Z > 0)
                        {
                            upFaces.Add(face);
                        }
                    }
                }
            }
            // The first upward face the line meets, in geometry order, is chosen; the intersection
            // is computed again only to fill intersectPoint, which stays null when no face is hit.
            var topFace = upFaces.FirstOrDefault(o => CheckLineIntersectFace(o, line));
            if (topFace == null)
            {
                return false;
            }
            return CheckLineIntersectFace(topFace, line, out intersectPoint);
        }
    }
}
