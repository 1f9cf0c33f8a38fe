/*
 * Hollow variant that keeps all the geometry of SectionCircleInFrame and changes only the type
 * code and the letter: 800S400*300 instead of 800C400*300.
 */
using System;


namespace RENLATIA.SydeTro.Section
{
    [SectionType("圆形劲空心")]
    [Serializable]
    public class SectionCircleInFrameHollow : SectionCircleInFrame
    {
        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.CircleInFrameHollow;
            }
        }
        public override string Specification
        {
            get
            {
                return Bwidth + "S" + Hheight + "*" + Fwidth; ;
            }
        }
    }
}
