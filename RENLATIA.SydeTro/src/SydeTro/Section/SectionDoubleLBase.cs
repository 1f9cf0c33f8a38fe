/*
 * Two equal angles back to back, given by leg length b, thickness t and gap d.
 */
using System;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 双角钢基类：两根等边角钢背对背，中间留有间距
    /// </summary>
    [Serializable]
    public abstract class SectionDoubleLBase : SectionBase
    {
        [SectionProperty("边长", "b")]
        public double Bwidth { get; set; }

        [SectionProperty("边厚", "t")]
        public double Thickness { get; set; }

        [SectionProperty("间距", "d")]
        public double Distance { get; set; }

        /// <summary>
        /// The overall width spans both legs plus the gap, so b=100 and d=10 give 210.
        /// </summary>
        public override double Width => Bwidth * 2 + Distance;

        public override double Height => Bwidth;

        /// <summary>
        /// With b=100, t=8 and d=10 this gives 2L100x8/10.
        /// </summary>
        public override string Specification => $"2L{Bwidth}x{Thickness}/{Distance}";

        public override XcSectionType SectionType => XcSectionType.DoubleAngle;
    }
}
