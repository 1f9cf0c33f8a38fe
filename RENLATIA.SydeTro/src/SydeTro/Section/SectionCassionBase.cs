/*
 * Holds the six dimensions shared by the cassion-type steel sections and derives their overall
 * size from them. The width comes from the flange width plus its overhang on both sides, and the
 * height from the flange height plus the web overhang on both sides. Each stored dimension also
 * has a read-only short alias (H, Bf, D, Tw, Tf, F) returning the same value.
 */
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    public abstract class SectionCassionBase : SectionBase
    {
        private double _Twidth;
        private double _Hwidth;
        private double _Uwidth;
        private double _Dwidth;
        private double _Hheight;
        private double _Fwidth;

        [SectionProperty("翼缘高")]
        public double Hheight
        {
            get { return _Hheight; }
            set { _Hheight = value; }
        }
        public double H { get { return Hheight; } }

        [SectionProperty( "翼缘宽")]
        public double Hwidth
        {
            get { return _Hwidth; }
            set { _Hwidth = value; }
        }
        public double Bf { get { return Hwidth; } }

        [SectionProperty( "翼缘伸出长")]
        public double Uwidth
        {
            get { return _Uwidth; }
            set { _Uwidth = value; }
        }
        public double D { get { return Uwidth; } }

        [SectionProperty( "腹板厚度")]
        public double Twidth
        {
            get { return _Twidth; }
            set { _Twidth = value; }
        }
        public double Tw { get { return Twidth; } }
        [SectionProperty("翼缘厚度")]
        public double Dwidth
        {
            get { return _Dwidth; }
            set { _Dwidth = value; }
        }
        public double Tf { get { return Dwidth; } }

        [SectionProperty( "腹板伸出长")]
        public double Fwidth
        {
            get { return _Fwidth; }
            set { _Fwidth = value; }
        }
        public double F { get { return Fwidth; } }


        public override double Width
        {
            // Overhangs count on both sides, so Hwidth 200 and Uwidth 30 give a width of 260.
            get { return Hwidth + 2 * Uwidth; }
        }

        public override double Height
        {
            get { return Hheight + 2 * Fwidth; }
        }

        public override string Specification
        {
            get
            {
                // Height and the flange values print with two decimals while Twidth uses the
                // default number format; Hheight 400, Fwidth 50, Twidth 10, Hwidth 200, Uwidth 30
                // and Dwidth 12 give 500.00*10+(200.00+30.00)*2*12.00+50.00 under a culture using
                // a dot.
                return string.Format("{0:F2}*{1}+({2:F2}+{3:F2})*2*{4:F2}+{5:F2}", Height, Twidth, Hwidth, Uwidth, Dwidth, Fwidth);
            }
        }
    }
}
