namespace RENLATIA.SydeTro.Section
{
    public class SectionIhBase:SectionBase
    {
        /// <summary>
        /// 规格.
        /// </summary>
        /// <value></value>
        public override string Specification
        {
            get
            {
                return SectionTypeName;
            }
        
        }

        [SectionPropertyAttribute(1, "h","高度","d")]
        public double H
        {
            get;set;
        }
        [SectionPropertyAttribute(2, "b", "翼缘宽度","宽度", "bf")]
        public double Bf
        {
            get;set;
        }
        [SectionPropertyAttribute(3, "tw", "腹板厚度", "t1","s")]
        public double Tw
        {
            get;set;
        }
        [SectionPropertyAttribute(4, "tf", "翼缘厚度", "t2","t")]
        public double Tf
        {
            get; set;

        }

        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.IH;
            }
        }

        public override double Height => H;
        public override double Width => Bf;

        public override double GetArea(int bpt = 0)
        {
            //面积=上下翼缘面积+腹板面积
            double result = 0.0;
            // Both flanges are equal, so one flange area is doubled and the web spans H less two
            // Tf. Example: H 200, Bf 100, Tf 8, Tw 5 gives 1600 + 184 × 5 = 2520.
            result += Bf * Tf * 2;
            result += (H - 2 * Tf) * Tw;
            return result;
        }
    }
}
