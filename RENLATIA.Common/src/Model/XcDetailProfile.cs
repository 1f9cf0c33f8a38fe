/*
 * A detail unit that holds line segments, text notes, and name, id and level strings.
 * GetDetailProfile turns the stored segments into Revit lines. The constructor creates both lists
 * empty, so GetDetailProfile on a new object returns an empty list.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.Common.Model
{
    /// <summary>
    /// 详图单元
    /// </summary>
    public class XcDetailProfile
    {
        /// <summary>
        /// 详图明细
        /// </summary>
        public List<XcDetailLine> DetailProfile { get; set; }
        /// <summary>
        /// 详图文字
        /// </summary>
        public List<XcDetailText> DetailTexts { get; set; }
        /// <summary>
        /// 详图名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 详图ID
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 详图所属楼层标高
        /// </summary>
        public string Level { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<Line> GetDetailProfile()
        {
            var returnLsLine = new List<Line>();
            // Segments 1 mm long or shorter are dropped before Line.CreateBound, which does not
            // accept points that close together; 1 mm is 1.MmToFeet(), about 0.00328 ft. The
            // remaining segments keep their order and start-to-end direction.
            returnLsLine = DetailProfile
                .Where(m => new XYZ(m.LineStart.PointX, m.LineStart.PointY, m.LineStart.PointZ).DistanceTo(new XYZ(m.LineEnd.PointX, m.LineEnd.PointY, m.LineEnd.PointZ)) > 1.MmToFeet())
                .Select(m => Line.CreateBound(new XYZ(m.LineStart.PointX, m.LineStart.PointY, m.LineStart.PointZ),
                                          new XYZ(m.LineEnd.PointX, m.LineEnd.PointY, m.LineEnd.PointZ)
                                         )).ToList();
            return returnLsLine;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcDetailProfile()
        {
            // Both lists start empty rather than null, so callers can add items at once.
            DetailProfile = new List<XcDetailLine>();
            DetailTexts = new List<XcDetailText>();
        }
    }
}
