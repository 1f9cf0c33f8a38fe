/*
 * Trims Revit lines against two cutting lines, collects line endpoints, and filters lines by
 * direction. These are stateless static helpers. CuttingLines applies CuttingLine to each input
 * line in turn, so each output index matches its input index.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.CADTools.Utils
{

    /// <summary>
    /// CAD格式转化工具类
    /// </summary>
    public class XcCadCellUtils
    {
        /// <summary>
        /// 截断线
        /// </summary>
        [Arthas]
        public static Line CuttingLine(Line line, Line cutFirst, Line cutSecdon)
        {
            //起点切断线
            var sp = line.GetEndPoint(0);
            // Start point: when a cutting line's Contains test accepts it, the start moves to that
            // cutting line's Origin and the end stays put. Both cutting lines are tested, so if
            // both accept it, the second one's Origin wins.
            if (cutFirst.Contains(sp))
            {
                line = Line.CreateBound(cutFirst.Origin, line.GetEndPoint(1));
            }
            if (cutSecdon.Contains(sp))
            {
                line = Line.CreateBound(cutSecdon.Origin, line.GetEndPoint(1));
            }
            //终点切断线
            var sp1 = line.GetEndPoint(1);
            // The end point is read again after the start-side replacements, so it comes from the
            // already trimmed line. The same order applies here, with the second cutting line
            // taking precedence.
            if (cutFirst.Contains(sp1))
            {
                line = Line.CreateBound(line.GetEndPoint(0), cutFirst.Origin);
            }
            if (cutSecdon.Contains(sp1))
            {
                line = Line.CreateBound(line.GetEndPoint(0), cutSecdon.Origin);
            }

            return line;
        }

        /// <summary>
        /// 截断线组
        /// </summary>
        [Arthas]
        public static List<Line> CuttingLines(List<Line> lstLine, Line cutFirst, Line cutSecdon)
        {
            var lstCutLine = new List<Line>();
            foreach (var line in lstLine)
            {
                lstCutLine.Add(CuttingLine(line, cutFirst, cutSecdon));
            }
            return lstCutLine;
        }

        /// <summary>
        /// 获取线端点坐标
        /// </summary>
        [Arthas]
        public static List<XYZ> GetLineEndPoints(List<Line> lstLine)
        {
            var lstPoints = new List<XYZ>();
            foreach (var line in lstLine)
            {
                // Points are appended start then end, so line k owns indices 2k and 2k+1. An
                // endpoint shared by two lines appears twice.
                lstPoints.Add(line.GetEndPoint(0));
                lstPoints.Add(line.GetEndPoint(1));
            }
            return lstPoints;
        }

        /// <summary>
        /// 按线方向或者角度分組
        /// </summary>
        [Arthas]
        public static List<Line> GroupByLines(List<Line> lstLine, XYZ direction, int v)
        {
            var list = new List<Line>();
            // A null direction yields an empty list, not every line.
            if (direction != null)
            {
                foreach (var line in lstLine)
                {
                    // v picks the mode: 0 keeps lines that pass CheckDirection, 1 keeps those that
                    // fail it, and any other value keeps none.
                    switch (v)
                    {
                        case 0: if (line.CheckDirection(direction)) list.Add(line); break;
                        case 1: if (!line.CheckDirection(direction)) list.Add(line); break;
                        default:
                            break;
                    }
                }
            }
            return list;
        }
    }
}
