/*
 * Describes a pair of equal-leg angles with a gap between them. The leg length gives the height,
 * two legs plus the gap give the width, and leg, thickness and gap form both specification
 * strings.
 */
using System;
using Autodesk.Revit.DB;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    [System.Serializable]
    [SectionType("等边角钢组合")]
    public class SectionSteelAngleGroup : SectionBase
    {
        private double _Bwidth;
        private double _Hwidth;
        private double _Distance;

        [SectionProperty("边长")]
        public double Bwidth
        {
            get => _Bwidth;
            set => _Bwidth = value;
        }


        [SectionProperty("腹板厚")]
        public double Hwidth
        {
            get => _Hwidth;
            set => _Hwidth = value;
        }

        [SectionProperty("间距")]
        public double Distance
        {
            get => _Distance;
            set => _Distance = value;
        }

        /// <summary>
        /// Leg 75 and gap 10 give 2*75+10 = 160. The thickness is not counted.
        /// </summary>
        public override double Width => this.Bwidth * 2 + this.Distance;
        public override double Height => this.Bwidth;
        /// <summary>
        /// Leg 75, thickness 6 and gap 10 give "75x6/10".
        /// </summary>
        public override string Specification => $"{Bwidth}x{Hwidth}/{Distance}";
        public override string ShortSpecification => $"{Bwidth}x{Hwidth}/{Distance}";

        public override XcSectionType SectionType => XcSectionType.等边角钢组合;

    }
}
