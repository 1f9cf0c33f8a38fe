/*
 * Static geometry helpers shared by the floor and wall info classes. GetFaceLine turns an
 * element's planar faces with a given outward normal into their straight edges, and both info
 * classes call it. GetWallHeight reads a wall's height from its parameters, and the wall info
 * class uses that value to place its upper corners.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENLATIA.Rebar.Model.BreakFloor
{
    public static class XcPartBreakFloorFunction
    {
        /// <summary>
        /// 获取Y轴正向的线
        /// </summary>
        public static Line GetHorizontalHighestY(List<Line> lines, string str)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 获取板底部线
        /// </summary>
        public static Line GetNeedLines(List<Line> lines, string cornerDirection)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// The edges of the element's solid faces whose outward normal is faceDir.
        /// </summary>
        public static List<Line> GetFaceLine(Document doc, Element element, XYZ faceDir)
        {
            // Only solids at the top level of the geometry are searched. Because FaceNormal is a
            // unit vector, faceDir must also be one to match within 1e-6. Edges from every
            // matching face are concatenated in face order, and OfType<Line> drops arcs, so a face
            // with curved edges yields only its straight ones.
            return element.get_Geometry(new Options()).OfType<Solid>().SelectMany(o => o.Faces.OfType<PlanarFace>())
                .Where(o => o.FaceNormal.IsAlmostEqualTo(faceDir, 1e-6))
                .SelectMany(o => o.EdgeLoops.Cast<EdgeArray>().SelectMany(e => e.Cast<Edge>())).Select(o => o.AsCurve()).OfType<Line>().ToList();
        }

        public static Line GetWallFourPoints(List<Line> lines, XYZ wallLineDirection)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// The wall's unconnected height.
        /// </summary>
        public static double GetWallHeight(Element element, Document doc)
        {
            // The value comes from AsDouble, so it is in Revit internal length units (feet).
            return element.get_Parameter(BuiltInParameter.WALL_USER_HEIGHT_PARAM).AsDouble();
        }

    }
}
