/*
 * Tie beam section that reuses SectionRectangle's dimensions, is tagged with the Base category and
 * reports SectionType Foundation rather than BeamFoundation.
 */
using System;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 系梁，综合梁
    /// </summary>
    [Serializable]
    [SectionType("",99999)]
    [CategoryAt(Category.Base)]
    public class SectionPullBeam : SectionRectangle
    {
        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.Foundation;
            }
        }
    }
}
