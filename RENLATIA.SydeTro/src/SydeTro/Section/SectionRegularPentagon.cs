/*
 * A regular-polygon section that reports its own pentagon section type and keeps the base
 * polygon's width-by-side-count specification text unchanged.
 */
using Autodesk.Revit.DB;
using RENLATIA.XcGeometry;
using System.Windows.Forms;
namespace RENLATIA.SydeTro.Section
{
    [System.Serializable]
    [SectionType("正五边形")]
    public class SectionRegularPentagon : SectionRegularPolygon
    {
        public override XcSectionType SectionType => XcSectionType.正五边形;
        public override string Specification
        {
            get
            {
                return $"{Bwidth}x{Hnum}";
            }
        }

    }
}
