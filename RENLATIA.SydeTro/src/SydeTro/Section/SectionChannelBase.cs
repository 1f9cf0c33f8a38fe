/*
 * Models a channel-like concrete section as three rectangles: a top flange, a middle web spanning
 * the full height and a bottom flange. Width reports only the bottom width, and the border, area
 * and specification are all built from the same six stored dimensions.
 */
using System.Collections.Generic;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    public class SectionChannelBase : SectionBase
    {
        private double _MidWidth;
        private double _Hheight;
        private double _BotWidth;
        private double _BotHeight;
        private double _TopWidth;
        private double _TopHeight;


		[SectionProperty("上宽", "B1", "Width")]
        public double TopWidth
        {
            get { return _TopWidth; }
            set { _TopWidth = value; }
        }

        [SectionProperty("上高", "翼缘厚度", "t1")]
        public double TopHeight
        {
            get { return _TopHeight; }
            set { _TopHeight = value; }
        }

        [SectionProperty("中间宽", "腹板厚度", "tw")]
        public double MidWidth
        {
            get { return _MidWidth; }
            set { _MidWidth = value; }
        }
        [SectionProperty("底面高", "翼缘厚度", "t2")]
        public double BotHeight
        {
            get { return _BotHeight; }
            set { _BotHeight = value; }
        }

        [SectionProperty("底面宽", "B2", "Width")]
        public double BotWidth
        {
            get { return _BotWidth; }
            set { _BotWidth = value; }
        }

        [SectionProperty("总体高度", "Height", "H")]
        public double Hheight
        {
            get { return _Hheight; }
            set { _Hheight = value; }
        }

        public override double Width
        {
            get { return BotWidth; }
        }

        public override double Height
        {
            get { return Hheight; }
        }

        public override XcSectionType SectionType
        {
            get { return XcSectionType.Concrete; }
        }

        public override string Specification
        {
            get
            {
                // Hheight is not part of this text, so two channels differing only in overall
                // height print the same; values show two decimals, e.g.
                // C200.00*10.00*8.00*10.00*200.00.
                return string.Format("C{0:F2}*{1:F2}*{2:F2}*{3:F2}*{4:F2}", TopWidth, TopHeight, MidWidth, BotHeight, BotWidth);
            }
        }

        /// <summary>
        /// 求解混凝土截面边
        /// </summary>
        public override IList<GePoint3d[]> GetBorder()
        {
            var pts1 = GetRectanglePoints(TopWidth, TopHeight);
            // Only the web rectangle is placed relative to another shape, taking the point
            // MidOfRect returns for the top rectangle; both flange rectangles use the default
            // placement of GetRectanglePoints.
            var pts2 = GetRectanglePoints(MidWidth, Hheight, XcMiscellaneous.MidOfRect(pts1));

            var pts3 = GetRectanglePoints(BotWidth, BotHeight);
            return new[] { pts1, pts2, pts3 };
        }

        public override double GetArea(int bpt = 0)
        {
            // Each term is a plain rectangle, with the web taken over the full Hheight: 200*10 +
            // 8*300 + 200*10 = 6400.
            return TopWidth*TopHeight + MidWidth*Hheight + BotWidth*BotHeight;
        }
    }
}
