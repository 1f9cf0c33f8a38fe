/*
 * Describes a pair of channels by flange width, web thickness, overall height and gap. Unlike
 * SectionSteelChannelBackGroup, its width also adds the web thickness once, and its specification
 * uses the same format.
 */
using System;
using Autodesk.Revit.DB;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    [System.Serializable]
    [SectionType("槽钢面对面组合")]
    public class SectionSteelChannelFaceGroup : SectionBase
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
        /// W 73, web 7 and gap 10 give 2*73+7+10 = 163.
        /// </summary>
        public override double Width => 2 * this.Wwidth + this.MidWidth + this.Distance;
        public override double Height => this.Hheight;
        public override XcSectionType SectionType => XcSectionType.槽钢面对面组合;

        public override string Specification
        {
            get
            {
                // This is the same format as SectionSteelChannelBackGroup, so equal values yield
                // the same text in both types. Only SectionType tells them apart.
                return $"[{Hheight}#{Wwidth}x{MidWidth}/{Distance}";
            }
        }

    }
}
