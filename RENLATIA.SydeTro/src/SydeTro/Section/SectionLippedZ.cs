/*
 * Describes a lipped Z section from seven dimensions. The SectionBase overrides supply the size,
 * spec string, area and an outline. The outline is centred on the origin, with the bottom flange
 * across Dwidth and the top flange reaching Uwidth past the right edge. Two lip strokes are
 * appended to the same point array. Unlike the outer-Z area, this area has no factor of 100 and
 * counts each lip at its flange's thickness.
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
    /// 卷边Z型钢
    /// </summary>
    [Serializable]
    [SectionType("卷边Z型钢")]
    public class SectionLippedZ : SectionBase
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
                // Dwidth plus the larger of Uwidth and Dwidth: Dwidth 7 and Uwidth 6 give 14.
                return Dwidth + Math.Max(Uwidth, Dwidth);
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
            // Each value is multiplied by 10 and rounded, in the order Dwidth, Bwidth, Hheight,
            // Cwidth. Dwidth 7, Bwidth 0.2, Hheight 20 and Cwidth 2 give "Z70*2*200*C20".
            get { return string.Format("Z{0}*{1}*{2}*C{3}", (Dwidth * 10).ToString("0"), (Bwidth * 10).ToString("0"), (Hheight * 10).ToString("0"), (Cwidth * 10).ToString("0")); }
        }

        public override XcSectionType SectionType
        {
            get { return XcSectionType.SectionLippedZ; }
        }

        /// <summary>
        /// The flange and web strips plus the two lips, each lip as thick as its flange; bpt is
        /// not used.
        /// </summary>
        public override double GetArea(int bpt = 0)
        {
            // Example: Uwidth 6, Theight 0.2, Hheight 20, Bwidth 0.2, Dwidth 7, Fheight 0.2 and
            // Cwidth 2 give 1.2 + 4 + 1.4 + 0.8 = 7.4.
            return Uwidth * Theight + Hheight * Bwidth + Dwidth * Fheight + Cwidth * (Theight + Fheight);
        }

        public override IList<GePoint3d[]> GetBorder()
        {
            var lst = new List<GePoint3d[]>();
            var pnts = new List<GePoint3d>();
            // Traces the bottom flange from its top-left corner down, across and up to its
            // top-right corner.
            pnts.Add(new GePoint3d(-Dwidth / 2.0, -Hheight / 2.0 + Fheight, 0));
            pnts.Add(new GePoint3d(-Dwidth / 2.0 , -Hheight / 2.0  , 0));
            pnts.Add(new GePoint3d(Dwidth / 2.0 , -Hheight / 2.0  , 0));
            pnts.Add(new GePoint3d(Dwidth / 2.0, -Hheight / 2.0 + Fheight, 0));

            // Climbs the right edge to the top flange's underside, goes out by Uwidth and up by
            // Theight, then crosses the top back to the left edge.
            pnts.Add(new GePoint3d(Dwidth / 2.0, Hheight / 2.0 - Theight, 0));
            pnts.Add(new GePoint3d(Dwidth / 2.0 + Uwidth, Hheight / 2.0 - Theight , 0));
            pnts.Add(new GePoint3d(Dwidth / 2.0 + Uwidth, Hheight / 2.0, 0));
            pnts.Add(new GePoint3d( -Dwidth / 2.0, Hheight / 2.0, 0));


            // Top lip: down to the flange underside on the left, Cwidth inward and up, a rise of
            // Bwidth, then back to the left edge.
            pnts.Add(new GePoint3d(-Dwidth / 2.0, Hheight / 2.0 - Theight, 0));

            pnts.Add(new GePoint3d(-Dwidth / 2.0 +Cwidth, Hheight / 2.0 - Theight +Cwidth, 0));
            pnts.Add(new GePoint3d(-Dwidth / 2.0 +Cwidth, Hheight / 2.0 - Theight + Cwidth + Bwidth, 0));
            pnts.Add(new GePoint3d(-Dwidth / 2.0, Hheight / 2.0 - Theight + Cwidth + Bwidth, 0));

            // Returns to the first point, then jumps to the bottom flange's top-right corner to
            // start the second lip in the same array.
            pnts.Add(new GePoint3d(-Dwidth / 2.0, -Hheight / 2.0 + Fheight, 0));


            pnts.Add(new GePoint3d(Dwidth / 2.0, -Hheight / 2.0 + Fheight, 0));


            // Bottom lip: Cwidth inward and Cwidth below the flange's inner face, then up to
            // Fheight + Cwidth + Bwidth above the bottom, and back to the right edge.
            pnts.Add(new GePoint3d(Dwidth / 2.0 -Cwidth, -Hheight / 2.0 + Fheight - Cwidth, 0));
            pnts.Add(new GePoint3d(Dwidth / 2.0 -Cwidth, -Hheight / 2.0 + Fheight + Cwidth +Bwidth, 0));
            pnts.Add(new GePoint3d(Dwidth / 2.0, -Hheight / 2.0 + Fheight + Cwidth +   Bwidth, 0));

            lst.Add(pnts.ToArray());
            return lst;
        }
        #endregion

    }
}
