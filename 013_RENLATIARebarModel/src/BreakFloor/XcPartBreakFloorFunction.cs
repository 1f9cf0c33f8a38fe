using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System;
using System.Collections.Generic;

namespace RENLATIA.Rebar.Model.BreakFloor
{
    /// <summary>
    /// Stateless line and face helpers for the break-floor model.
    /// </summary>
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

        public static List<Line> GetFaceLine(Document doc, Element element, XYZ faceDir)
        {
            throw new ApplicationException();
        }

        public static Line GetWallFourPoints(List<Line> lines, XYZ wallLineDirection)
        {
            throw new ApplicationException();
        }

        public static double GetWallHeight(Element element, Document doc)
        {
            throw new ApplicationException();
        }

    }
}
