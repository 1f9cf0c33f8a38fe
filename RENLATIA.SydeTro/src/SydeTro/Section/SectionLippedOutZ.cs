/*
 * Describes a lipped outer-Z section from seven dimensions. The SectionBase overrides supply the
 * size, spec string, area and an outline. GetBorder centres the shape on the origin: the bottom
 * flange spans x from -Dwidth/2 to Dwidth/2, and the top flange extends Uwidth further right. The
 * outline is returned as a single point array. Width reports Dwidth alone, while the outline
 * reaches x = Dwidth/2 + Uwidth.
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
    /// 卷边外Z型钢
    /// </summary>
    [Serializable]
    [SectionType("卷边外Z型钢")]
    public class SectionLippedOutZ : SectionBase
    {
        /// <summary>
        /// 上部宽
        /// </summary>
        [SectionProperty("上部宽")]
        public double Uwidth { get; set; }
        /// <summary>
        /// 上部高
        /// </summary>
        [SectionProperty("上部高")]
        public double Theight { get; set; }
        /// <summary>
        /// 中间宽
        /// </summary>
        [SectionProperty("中间宽")]
        public double Bwidth { get; set; }
        /// <summary>
        /// 底面高
        /// </summary>
        [SectionProperty("底面高")]
        public double Fheight { get; set; }
        /// <summary>
        /// 底面宽
        /// </summary>
        [SectionProperty("底面宽")]
        public double Dwidth { get; set; }
        /// <summary>
        /// 总体高度
        /// </summary>
        [SectionProperty("总体高度")]
        public double Hheight { get; set; }
        /// <summary>
        /// 卷边长
        /// </summary>
        
        [SectionProperty("卷边长", "C")]
        public double Cwidth { get; set; }

        private double _Bwidth;
        private double _Hheight;
        private double _Dwidth;
        private double _Fheight;
        private double _Uwidth;
        private double _Theight;
        private double _Cwidth;


        #region SectionBase虚拟属性
        public override double Width
        {
            get
            {
                return  Dwidth;
            }
            
        }

        public override double Height
        {
            get
            {
                return  Hheight;
            }
        }

        public override string Specification
        {
            // Each value is multiplied by 10 and rounded to a whole number, in the order Dwidth,
            // Hheight, Bwidth, Cwidth: 7.5, 20, 0.2 and 2 give "X75*200*2*C20".
            get { return string.Format("X{0}*{1}*{2}*C{3}", (Dwidth * 10).ToString("0"), (Hheight * 10).ToString("0"), (Bwidth * 10).ToString("0"), (Cwidth * 10).ToString("0")); }
        }

        public override XcSectionType SectionType
        {
            get { return XcSectionType.SectionLippedOutZ; }
        }

        public override double GetArea(int bpt = 0)
        {
            // Sums three rectangles (top flange, a web of Hheight by Bwidth, bottom flange) plus
            // 0.75 times the lip length, then multiplies by 100. Uwidth 6, Theight 0.2, Hheight
            // 20, Bwidth 0.2, Dwidth 6, Fheight 0.2 and Cwidth 2 give (1.2 + 4 + 1.2 + 1.5) * 100
            // = 790.
            return (Uwidth * Theight + Hheight * Bwidth + Dwidth * Fheight + 0.75 * Cwidth)*100;
        }

        public override IList<GePoint3d[]> GetBorder()
        {
            var lst = new List<GePoint3d[]>();
            var pnts = new List<GePoint3d>();
            // Starts at the top-left corner of the bottom flange and traces that flange down,
            // right and back up to its top-right corner.
            pnts.Add(new GePoint3d(-Dwidth / 2.0, -Hheight / 2.0 + Fheight, 0));
            pnts.Add(new GePoint3d(-Dwidth / 2.0 , -Hheight / 2.0  , 0));
            pnts.Add(new GePoint3d(Dwidth / 2.0 , -Hheight / 2.0  , 0));
            pnts.Add(new GePoint3d(Dwidth / 2.0, -Hheight / 2.0 + Fheight, 0));

            // Climbs the right edge to the underside of the top flange, runs Uwidth out to the
            // right, rises Theight, then crosses the top back to the left edge.
            pnts.Add(new GePoint3d(Dwidth / 2.0, Hheight / 2.0 - Theight, 0));
            pnts.Add(new GePoint3d(Dwidth / 2.0 + Uwidth, Hheight / 2.0 - Theight , 0));
            pnts.Add(new GePoint3d(Dwidth / 2.0 + Uwidth, Hheight / 2.0, 0));
            pnts.Add(new GePoint3d( -Dwidth / 2.0, Hheight / 2.0, 0));


            // Drops to the top flange's underside on the left, then draws the top lip. The lip is
            // a step of Cwidth inward and upward, a rise of Bwidth, and a return to the left edge.
            pnts.Add(new GePoint3d(-Dwidth / 2.0, Hheight / 2.0 - Theight, 0));

            pnts.Add(new GePoint3d(-Dwidth / 2.0 +Cwidth, Hheight / 2.0 - Theight +Cwidth, 0));
            pnts.Add(new GePoint3d(-Dwidth / 2.0 +Cwidth, Hheight / 2.0 - Theight + Cwidth + Bwidth, 0));
            pnts.Add(new GePoint3d(-Dwidth / 2.0, Hheight / 2.0 - Theight + Cwidth + Bwidth, 0));

            // Comes back to the starting point, closing the main loop. It then jumps to the bottom
            // flange's top-right corner so the bottom lip continues in the same array.
            pnts.Add(new GePoint3d(-Dwidth / 2.0, -Hheight / 2.0 + Fheight, 0));


            pnts.Add(new GePoint3d(Dwidth / 2.0, -Hheight / 2.0 + Fheight, 0));


            // The bottom lip mirrors the top one: Cwidth inward and up, a rise of Bwidth, then
            // back to the right edge.
            pnts.Add(new GePoint3d(Dwidth / 2.0 -Cwidth, -Hheight / 2.0 + Fheight + Cwidth, 0));
            pnts.Add(new GePoint3d(Dwidth / 2.0 -Cwidth, -Hheight / 2.0 + Fheight + Cwidth +Bwidth, 0));
            pnts.Add(new GePoint3d(Dwidth / 2.0, -Hheight / 2.0 + Fheight + Cwidth +   Bwidth, 0));

            // All points go into one array, so callers get a single sequence that passes through
            // the start point partway along.
            lst.Add(pnts.ToArray());
            return lst;
        }
        #endregion

    }
}
