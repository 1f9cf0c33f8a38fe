/*
 * Describes a P-shaped section by width, web thickness, half-circle height and height, each
 * exposed as a labelled section property. Width and Height report Bwidth and Hheight.
 */
using System;

namespace RENLATIA.SydeTro.Section
{
    [Serializable]
    [SectionType("P形")]
    public class SectionP : SectionBase
    {
        private double _Bwidth, _Hheight, _PH, _TwT;
        [SectionPropertyAttribute("宽")]
        public double Bwidth { get; set; }
        [SectionPropertyAttribute("腹板厚度")]
        public double Tw { get; set; }
        [SectionPropertyAttribute("P半圆的高度")]
        public double Ph { get; set; }
        [SectionPropertyAttribute("高")]
        public double Hheight { get; set; }
        public override double Height => Hheight;
        public override double Width => Bwidth;
        public override XcSectionType SectionType => XcSectionType.P;
        /// <summary>
        /// Only width and height appear here. Bwidth 200 and Hheight 300 give "P 200x300", and Tw
        /// and Ph are left out.
        /// </summary>
        public override string Specification => "P " + Bwidth + "x" + Hheight;
    }
}
