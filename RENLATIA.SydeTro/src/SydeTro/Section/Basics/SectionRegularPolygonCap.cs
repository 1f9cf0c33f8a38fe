/*
 * Base for regular polygon caps: one edge-length parameter and a fixed section type, which the
 * pentagon, hexagon and octagon caps inherit without overriding.
 */
namespace RENLATIA.SydeTro.Section.Basics
{
    public class SectionRegularPolygonCap : CapSectionShape
    {
        private double _DLength;
        [SectionProperty(2, "边长")]
        public double DLength
        {
            get { return _DLength; }
            set { _DLength = value; }
        }

        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.Type020;
            }
        }
    }
}
