/*
 * A box section given by width, height, web thickness and flange thickness.
 */
using System;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 箱形截面
    /// </summary>
    [Serializable]
    [SectionType("箱形")]
    public class SectionFrame : SectionBase
    {
        [SectionProperty("宽", "B")]
        public double Bwidth { get; set; }

        [SectionProperty("高", "H")]
        public double Hheight { get; set; }

        [SectionProperty("腹板厚度", "tw")]
        public double Tw { get; set; }

        [SectionProperty("翼缘厚度", "tf")]
        public double Tf { get; set; }

        public override double Width => Bwidth;

        public override double Height => Hheight;

        /// <summary>
        /// Height comes before width in the text, so B=200, H=400, tw=10 and tf=12 give
        /// B400x200x10x12.
        /// </summary>
        public override string Specification => $"B{Hheight}x{Bwidth}x{Tw}x{Tf}";

        public override XcSectionType SectionType => XcSectionType.Frame;
    }
}
