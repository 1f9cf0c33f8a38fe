/*
 * Rectangular foundation beam: reuses the rectangle section unchanged and overrides only the
 * reported section type, so its parameters are the rectangle's.
 */
using System;


namespace RENLATIA.SydeTro.Section.Basics
{
    [SectionType("", 99999)]
    [CategoryAt(Category.Base)]
    [Serializable]
    public class SectionRectFoundationBeam : SectionRectangle
    {
        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.FoundationBeamRect;
            }
        }
    }
}
