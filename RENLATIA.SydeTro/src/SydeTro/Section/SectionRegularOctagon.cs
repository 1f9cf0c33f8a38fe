/*
 * A regular-polygon section that reports its own octagon section type and keeps the base polygon's
 * width-by-side-count specification text.
 */
using Autodesk.Revit.DB;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    [System.Serializable]
    [SectionType("正八边形")]
    public class SectionRegularOctagon : SectionRegularPolygon
    {
        public override XcSectionType SectionType => XcSectionType.正八边形;
        public override string Specification
        {
            get
            {
                return $"{Bwidth}x{Hnum}";
            }
        }

    }
}
