/*
 * Describes a round concrete ring with a rectangular steel section inside, and splits it into
 * those two parts through GetSteelSection and GetConcreteSection. The ring's outer diameter Bwidth
 * sets both Height and Width, and the specification joins it with the steel rectangle's height and
 * width.
 */
using System;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    [SectionType("圆形劲")]
    [Serializable]
    public class SectionCircleInFrame : SectionSteelReinforcedConcrete
    {
        private double _Theight;
        private double _Bwidth;
        private double _Hheight;
        private double _Fwidth;

        #region 钢截面参数
        [SectionProperty(  "矩形的宽", "b")]
        public double Fwidth
        {
            get { return _Fwidth; }
            set { _Fwidth = value; }
        }
        /// <summary>
        /// This height becomes RHeight of the box section that GetSteelSection builds.
        /// </summary>
        [SectionProperty(  "矩形的高", "h", "d")]
        public double Hheight
        {
            get { return _Hheight; }
            set { _Hheight = value; }
        }
        #endregion

        #region 混凝土参数
        /// <summary>
        /// 混泥土截面参数
        /// </summary>
        [SectionProperty( "圆环内径")]
        public double Theight
        {
            get { return _Theight; }
            set { _Theight = value; }
        }

        /// <summary>
        /// 混泥土截面参数
        /// </summary>
        [SectionProperty( "圆环外径")]
        public double Bwidth
        {
            get { return _Bwidth; }
            set { _Bwidth = value; }
        }
        #endregion
        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.CircleInFrame;
            }
        }
        public override double Height
        {
            get
            {
                return Bwidth;
            }
        }

        public override double Width
        {
            get
            {
                return Bwidth;
            }
        }
        public override string Specification
        {
            get
            {
                // Bwidth 800, Hheight 400 and Fwidth 300 give 800C400*300; Theight does not appear
                // in the text.
                return Bwidth + "C" + Hheight + "*" + Fwidth; ;
            }
        }
        protected override SectionBase GetSteelSection()
        {
            var section = new SectionBoxRectangle();
            // Only the height and width are copied onto the steel box rectangle.
            section.RHeight = Hheight;
            section.RWidth = Fwidth;
            return section;
        }
        /// <summary>
        /// The ring's outer diameter is Bwidth and its wall is half the difference to Theight.
        /// </summary>
        protected override SectionBase GetConcreteSection()
        {
            var section = new SectionRing();
            section.Bwidth = Bwidth;
            // Bwidth 800 and Theight 600 give a wall of 100, and a Theight above Bwidth makes the
            // wall negative.
            section.Tf = (Bwidth - Theight) / 2;
            return section;
        }
    }
}
