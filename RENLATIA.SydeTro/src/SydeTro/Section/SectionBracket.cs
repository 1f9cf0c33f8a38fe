/*
 * Describes a bracket section by a width and two stacked heights, so the total Height is their
 * sum: RHeight 400 and RHeight2 200 give 600.
 */
namespace RENLATIA.SydeTro.Section
{
    [SectionType("牛腿")]
    public class SectionBracket : SectionBase
    {
        private double _RWidth;
        private double _RHeight;
        private double _RHeight2;

        public override XcSectionType SectionType
        {
            get { return XcSectionType.Bracket; }
        }

        /// <summary>
        /// 宽
        /// </summary>
        [SectionProperty(0, "宽")]
        public double RWidth
        {
            get { return _RWidth; }
            set { _RWidth = value; }
        }

        /// <summary>
        /// 高
        /// </summary>
        [SectionProperty(1, "高")]
        public double RHeight
        {
            get { return _RHeight; }
            set { _RHeight = value; }
        }

        /// <summary>
        /// 高2
        /// </summary>
        [SectionProperty(2, "高2")]
        public double RHeight2
        {
            get { return _RHeight2; }
            set { _RHeight2 = value; }
        }

        public override double Height
        {
            get { return RHeight+ RHeight2; }
        }

        public override double Width
        {
            get { return RWidth; }
        }

        public override string Specification
        {
            // The full text ends with the inherited SectionRotateAngle, so two brackets of equal
            // size but different rotation produce different specifications.
            get { return "T" + RWidth + "*" + RHeight + "*" + RHeight2+"*"+SectionRotateAngle; }
        }

        public override string ShortSpecification
        {
            // The short form drops the angle and separates with dashes, so RWidth 300, RHeight 400
            // and RHeight2 200 give T300-400-200.
            get { return "T" + RWidth + "-" + RHeight + "-" + RHeight2; }
        }
    }
}
