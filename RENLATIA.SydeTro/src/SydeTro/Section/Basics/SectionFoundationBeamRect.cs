/*
 * Rectangular foundation beam that takes its dimensions from SectionRectangle, is tagged with the
 * Base category and reports SectionType BeamFoundation.
 */
using System;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 矩形地基梁截面形式
    /// </summary>
    [Serializable]
    [CategoryAt(Category.Base)]
    [SectionType("矩形地基梁")]
    public class SectionFoundationBeamRect : SectionRectangle
    {

        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.BeamFoundation;
            }
        }
    }
}
