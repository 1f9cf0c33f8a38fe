/*
 * Holds the nine dimensions of a combined section of two welded I-shapes. Each of an upper and a
 * lower part has a flange width, flange thickness, web thickness and height, and a total height is
 * added. All nine are plain stored doubles with no checks or links between them, so H3 is never
 * derived from H1 and H2. Width, Height and the area are not overridden, and the specification
 * simply returns the base value. None of these fields therefore feeds any value computed in this
 * class.
 */
using Autodesk.Revit.DB;
using System;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    [Serializable]
    [SectionType("双焊接工字钢组合")]
    public class SectionSteelDoubleI : SectionBase
    {
        private double _b1;
        private double _t2;
        private double _t1;
        private double _h1;
        private double _b2;
        private double _t4;
        private double _t3;
        private double _h2;
        private double _h3;

        [SectionProperty("上肢翼缘宽度", "B1")]
        public double B1
        {
            get => _b1;
            set => _b1 = value;
        }

        [SectionProperty("上肢翼缘厚度", "T2")]
        public double T2
        {
            get => _t2;
            set => _t2 = value;
        }

        [SectionProperty("上肢腹板厚度", "T1")]
        public double T1
        {
            get => _t1;
            set => _t1 = value;
        }

        [SectionProperty("上肢截面高度", "H1")]
        public double H1
        {
            get => _h1;
            set => _h1 = value;
        }

        [SectionProperty("下肢翼缘宽度", "B2")]
        public double B2
        {
            get => _b2;
            set => _b2 = value;
        }

        [SectionProperty("下肢翼缘厚度", "T4")]
        public double T4
        {
            get => _t4;
            set => _t4 = value;
        }

        [SectionProperty("下肢腹板厚度", "T3")]
        public double T3
        {
            get => _t3;
            set => _t3 = value;
        }

        [SectionProperty("下肢截面高度", "H2")]
        public double H2
        {
            get => _h2;
            set => _h2 = value;
        }

        [SectionProperty("总高度", "H3")]
        public double H3
        {
            get => _h3;
            set => _h3 = value;
        }

        public override string Specification => base.Specification;

        public override XcSectionType SectionType => XcSectionType.双焊接工字钢组合;

    }
}
