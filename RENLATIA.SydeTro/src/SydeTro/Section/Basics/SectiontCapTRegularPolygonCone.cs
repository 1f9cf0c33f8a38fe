/*
 * Regular polygon cone cap: SectionCapTRegularPolygon with only the reported section type changed.
 */
namespace RENLATIA.SydeTro.Section.Basics
{
    public class SectiontCapTRegularPolygonCone : SectionCapTRegularPolygon
    {
        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.ColumnCapTRegularPolygonCone;
            }
        }
    }
}
