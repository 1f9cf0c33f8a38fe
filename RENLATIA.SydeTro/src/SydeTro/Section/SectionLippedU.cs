/*
 * Describes an inward-lipped channel from seven dimensions. The SectionBase overrides supply the
 * size, spec string, outline and area. The outline is centred on the origin and built as one point
 * array. It spans BotWidth on both flanges, using TopHeight as the flange thickness at negative Y
 * and BotHeight at positive Y. TopWidth enters only Width, Specification and GetArea.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.SydeTro.Section;
using Autodesk.Revit.UI;
using RENLATIA;
using RENLATIA.XcGeometry;
namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 内卷边槽钢
    /// </summary>
    [Serializable]
    [SectionType("内卷边槽钢")]
    public class SectionLippedU : SectionBase
    {
        /// <summary>
        /// 上宽
        /// </summary>
        [SectionProperty("上宽", "B", "Width")]
        public double TopWidth { get; set; }
        /// <summary>
        /// 上高
        /// </summary>
        [SectionProperty("上高", "翼缘厚度", "t")]
        public double TopHeight { get; set; }
        /// <summary>
        /// 中间宽
        /// </summary>
        [SectionProperty("中间宽", "腹板厚度", "tw")]
        public double MidWidth { get; set; }
        /// <summary>
        /// 底面高
        /// </summary>
        [SectionProperty("底面高", "翼缘厚度", "t")]
        public double BotHeight { get; set; }
        /// <summary>
        /// 底面宽
        /// </summary>
        [SectionProperty("底面宽", "B", "Width")]
        public double BotWidth { get; set; }
        /// <summary>
        /// 总体高度
        /// </summary>
        [SectionProperty("总体高度", "Height", "H")]
        public double Hheight { get; set; }

        /// <summary>
        /// 卷边长
        /// </summary>
        [SectionProperty("卷边长", "C")]
        public double Cwidth { get; set; }

        private double _MidWidth;
        private double _Hheight;
        private double _BotWidth;
        private double _BotHeight;
        private double _TopWidth;
        private double _TopHeight;
        private double _Cwidth;


        #region SectionBase虚拟属性
        public override double Width
        {
            get
            {
                // The wider flange decides: BotWidth 100 and TopWidth 80 give 100.
                return Math.Max(BotWidth, TopWidth);
            }
            
        }

        public override double Height
        {
            get
            {
                return Hheight;
            }
        }

        public override string Specification
        {
            // Widths are rounded to whole numbers, and thicknesses keep at most one decimal.
            // BotWidth 100, BotHeight 2.5, MidWidth 2, TopWidth 80 and TopHeight 2.5 give
            // "U100*2.5*2*80*2.5". Hheight and Cwidth do not appear.
            get { return string.Format("U{0}*{1}*{2}*{3}*{4}", BotWidth.ToString("0"), BotHeight.ToString("0.#"), MidWidth.ToString("0.#"), TopWidth.ToString("0"), TopHeight.ToString("0.#")); }
        }

        public override XcSectionType SectionType
        {
            get { return XcSectionType.SectionLippedU; }
        }

        public override IList<GePoint3d[]> GetBorder()
        {
            var pnts = new List<GePoint3d>();
            // Begins on the inner face of the positive-Y flange at its left end. It steps to the
            // inner lip corner, inset by BotHeight + Cwidth in x and by Cwidth in y. It then runs
            // down to the matching point near the negative-Y flange and out to the left edge.
            pnts.Add(new GePoint3d(-BotWidth / 2.0, Hheight / 2.0 - BotHeight, 0));
            pnts.Add(new GePoint3d(-BotWidth / 2.0 + BotHeight + Cwidth, Hheight / 2.0 - BotHeight - Cwidth, 0));
            pnts.Add(new GePoint3d(-BotWidth / 2.0 + BotHeight + Cwidth, -Hheight / 2.0 + TopHeight + Cwidth, 0));
            pnts.Add(new GePoint3d(-BotWidth / 2.0, -Hheight / 2.0 + TopHeight, 0));
            var lst = new List<GePoint3d[]>();
            // Traces the outer edge of the negative-Y flange from left to right, then up to its
            // inner face at the right end.
            pnts.Add(new GePoint3d(-BotWidth / 2.0 , -Hheight / 2.0 , 0));
            pnts.Add(new GePoint3d(BotWidth / 2.0 , -Hheight / 2.0 , 0));
            pnts.Add(new GePoint3d(BotWidth / 2.0 , -Hheight / 2.0 + TopHeight, 0));

            // Right-hand counterpart of the first run: the inset corner, up to the positive-Y
            // side, then back out to the right edge.
            pnts.Add(new GePoint3d(BotWidth / 2.0 - BotHeight - Cwidth, -Hheight / 2.0 + TopHeight + Cwidth, 0));
            pnts.Add(new GePoint3d(BotWidth / 2.0 - BotHeight - Cwidth, Hheight / 2.0 - BotHeight - Cwidth, 0));
            pnts.Add(new GePoint3d(BotWidth / 2.0 , Hheight / 2.0 - BotHeight, 0));

            // Traces the outer edge of the positive-Y flange from right to left, ending on the
            // first point of the list.
            pnts.Add(new GePoint3d(BotWidth / 2.0, Hheight / 2.0, 0));
            pnts.Add(new GePoint3d(-BotWidth / 2.0 , Hheight / 2.0, 0));
            pnts.Add(new GePoint3d(-BotWidth / 2.0, Hheight / 2.0 - BotHeight, 0));

            // These extra points retrace the left inset line, then join the inset corners across
            // the bottom, up the right side and across the top. This draws the rectangle inside
            // the outline while keeping everything in one array.
            pnts.Add(new GePoint3d(-BotWidth / 2.0 + BotHeight + Cwidth, Hheight / 2.0 - BotHeight - Cwidth, 0));
            pnts.Add(new GePoint3d(-BotWidth / 2.0 + BotHeight + Cwidth, -Hheight / 2.0 + TopHeight + Cwidth, 0));


            pnts.Add(new GePoint3d(BotWidth / 2.0 - BotHeight - Cwidth, -Hheight / 2.0 + TopHeight + Cwidth, 0));

            pnts.Add(new GePoint3d(BotWidth / 2.0 - BotHeight - Cwidth, Hheight / 2.0 - BotHeight - Cwidth, 0));
            pnts.Add(new GePoint3d(-BotWidth / 2.0 + BotHeight + Cwidth, Hheight / 2.0 - BotHeight - Cwidth, 0));
            lst.Add(pnts.ToArray());
            return lst;
        }



        /// <summary>
        /// The two flanges and the web, each by its own thickness, plus the two lips, each lip as
        /// thick as its flange; bpt is not used.
        /// </summary>
        public override double GetArea(int bpt = 0)
        {
            // Example: TopWidth 100, TopHeight 2.5, Hheight 200, MidWidth 2, BotWidth 100,
            // BotHeight 2.5 and Cwidth 20 give 250 + 400 + 250 + 100 = 1000.
            return TopWidth * TopHeight + Hheight * MidWidth + BotWidth * BotHeight + Cwidth * (TopHeight + BotHeight);
        }
        #endregion

    }
}
