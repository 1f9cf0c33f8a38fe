/*
 * A round column with a box steel core, given by diameter, box height, box width and a single wall
 * thickness. Its outer size is the diameter in both directions. Each call builds the steel part
 * and the concrete part afresh from these four values. The hollow variant changes only the section
 * type and the letter in the specification.
 */
using System;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 圆形柱内箱形钢骨：Bwidth 为圆柱直径，钢骨为 Hheight x Fwidth 的箱形，壁厚 Thickness
    /// </summary>
    [Serializable]
    [SectionType("圆形柱内箱形钢骨")]
    public class SectionFrameInCircle : SectionSteelReinforcedConcrete
    {
        [SectionProperty("圆直径", "D")]
        public double Bwidth { get; set; }

        [SectionProperty("箱形的高", "h")]
        public double Hheight { get; set; }

        [SectionProperty("箱形的宽", "b")]
        public double Fwidth { get; set; }

        [SectionProperty("箱形壁厚", "t")]
        public double Thickness { get; set; }

        public override XcSectionType SectionType => XcSectionType.SectionFrameInCircle;

        public override double Height => Bwidth;

        public override double Width => Bwidth;

        /// <summary>
        /// D=600, h=300, b=200 and t=20 give 600C300*200*20; the hollow variant gives
        /// 600S300*200*20.
        /// </summary>
        public override string Specification => Bwidth + "C" + Hheight + "*" + Fwidth + "*" + Thickness;

        protected override SectionBase GetSteelSection()
        {
            // The single wall thickness is used for both the web and the flange of the box.
            return new SectionFrame { Hheight = Hheight, Bwidth = Fwidth, Tw = Thickness, Tf = Thickness };
        }

        protected override SectionBase GetConcreteSection()
        {
            return new SectionCircle { Diamter = Bwidth };
        }
    }

    /// <summary>
    /// 圆形柱内箱形钢骨空心
    /// </summary>
    [Serializable]
    [SectionType("圆形柱内箱形钢骨空心")]
    public class SectionFrameInCircleHollow : SectionFrameInCircle
    {
        public override XcSectionType SectionType => XcSectionType.SectionFrameInCircleHollow;

        public override string Specification => Bwidth + "S" + Hheight + "*" + Fwidth + "*" + Thickness;
    }
}
