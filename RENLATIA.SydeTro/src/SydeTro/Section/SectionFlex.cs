/*
 * A section whose type, width, height and specification are plain settable values, so the caller
 * fills in any shape.
 */
using System;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 通用截面：类型、尺寸和规格文字都直接给定
    /// </summary>
    [Serializable]
    [SectionType("通用截面")]
    public class SectionFlex : SectionBase
    {
        public XcSectionType FlexType { get; set; } = XcSectionType.Flex;

        public double FlexWidth { get; set; }

        public double FlexHeight { get; set; }

        public string FlexSpecification { get; set; }

        public override XcSectionType SectionType => FlexType;

        public override double Width => FlexWidth;

        public override double Height => FlexHeight;

        /// <summary>
        /// Falls back to the section name when no specification text is set; ShortSpecification
        /// returns the same text.
        /// </summary>
        public override string Specification => FlexSpecification ?? Name;

        public override string ShortSpecification => Specification;
    }
}
