/*
 * Represents a polygon hole whose outline is a list of longitudinal elements. The list has no
 * setter and is filled in place. Its item count drives the specification, and the items' text
 * drives the hash.
 */
using System.Collections.Generic;
using System.Linq;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Longitudinal;

namespace RENLATIA.SydeTro.Section
{
    [SectionType("多边形孔")]
    public class SectionPolygonHole : SectionHole
    {
        private List<LongBase> _LongList = new List<LongBase>();
        public override XcSectionType SectionType => XcSectionType.PolygonHole;
        public List<LongBase> LongList
        {
            get
            {
                return _LongList;
            }
        }
        public override string ShortSpecification => "多边形";
        /// <summary>
        /// Five outline items give "多边形5边".
        /// </summary>
        public override string Specification => ShortSpecification + LongList.Count + "边";
        public override int GetHashCode()
        {
            // Concatenates each item's text in list order, so the same items in another order
            // generally hash differently.
            return string.Concat(LongList.Select(d => d.ToString())).GetHashCode();
        }
    }
}
