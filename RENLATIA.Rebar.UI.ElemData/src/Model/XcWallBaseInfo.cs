/*
 * Holds one wall's stored row. It has a parameterless constructor for loading, one keyed by the
 * Revit element id, and one that builds the wall from a single location point and its sizes.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using RENLATIA.Common.Model;

namespace RENLATIA.Rebar.UI.ElemData.Model
{
    /// <summary>
    /// 墙的基本信息（XcContext 中表 XcWallBaseInfo 的一行，Id 为墙的图元 Id）
    /// </summary>
    public class XcWallBaseInfo : XcUIBaseElem
    {
        public XcWallBaseInfo()
        {
        }

        public XcWallBaseInfo(ElementId id)
        {
            // Id keeps the element id's int value.
            Id = id.IntegerValue;
        }

        /// <summary>
        /// A wall from its location point and its sizes.
        /// </summary>
        public XcWallBaseInfo(XcXyz location, double length, double wallThick, double wallHeight, double strOffset, double endOffset)
        {
            // KeyPoints starts with only the location point, while Length and the two offsets
            // describe the rest of the wall.
            KeyPoints = new List<XcXyz> { location };
            Length = length;
            WallThick = wallThick;
            WallHeight = wallHeight;
            StrOffset = strOffset;
            EndOffset = endOffset;
        }

        /// <summary>
        /// 定位线关键点
        /// </summary>
        public List<XcXyz> KeyPoints { get; set; } = new List<XcXyz>();

        public double Length { get; set; }

        public double WallThick { get; set; }

        public double WallHeight { get; set; }

        public double StrOffset { get; set; }

        public double EndOffset { get; set; }
    }
}
