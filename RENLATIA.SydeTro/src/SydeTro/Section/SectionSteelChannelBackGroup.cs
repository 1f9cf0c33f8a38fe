/*
 * Describes two channels with a gap between them, using flange width, web thickness, overall
 * height and gap. Width adds both flange widths and the gap, Height is the overall height, and the
 * specification joins all four values.
 */
using System;
using Autodesk.Revit.DB;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    [System.Serializable]
    [SectionType("槽钢背对背组合")]
    public class SectionSteelChannelBackGroup : SectionBase
    {
        private double _MidWidth;
        private double _Hheight;
        private double _Distance;
        private double _Wwidth;

        [SectionProperty("宽")]
        public double Wwidth
        {
            get => _Wwidth;
            set => _Wwidth = value;
        }

        [SectionProperty("腹板厚度")]
        public double MidWidth
        {
            get => _MidWidth;
            set => _MidWidth = value;
        }

        [SectionProperty("总体高度", "Height","H")]
        public double Hheight
        {
            get => _Hheight;
            set => _Hheight = value;
        }

        [SectionProperty("间距")]
        public double Distance
        {
            get => _Distance;
            set => _Distance = value;
        }

        /// <summary>
        /// Both channels plus the gap between their backs, e.g. Wwidth 100, Distance 20 gives 220.
        /// </summary>
        public override double Width => 2 * this.Wwidth + this.Distance;
        /// <summary>
        /// Returns the stored overall height directly. No flange or web value is added.
        /// </summary>
        public override double Height => this.Hheight;
        public override XcSectionType SectionType => XcSectionType.槽钢背对背组合;
        public override string Specification
        {
            get
            {
                // The web thickness appears in the text but not in Width: H 200, W 73, web 7 and
                // gap 10 give "[200#73x7/10".
                return $"[{Hheight}#{Wwidth}x{MidWidth}/{Distance}";
            }
        }

    }
}
