/*
 * Z-shaped section defined by an overall height, a middle width, a bottom width and height, and a
 * top width and height. Width is the largest of the three widths and Height is the overall height.
 * GetArea adds rectangles and triangles. GetBorder traces one outline with two arc runs and hands
 * it to XcTools.ReturnPS as a single loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// Z形
    /// </summary>
    [Serializable]
    [SectionType("Z形")]
    public class SectionZ : SectionBase
    {

        double _Bwidth;
        /// <summary>
        /// 中间宽
        /// </summary>
        [SectionProperty("中间宽")]
        public double Bwidth
        {
            get { return _Bwidth; }
            set { _Bwidth = value; }
        }

        double _Hheight;
        /// <summary>
        /// 总体高度
        /// </summary>
        [SectionProperty("总体高度")]
        public double Hheight
        {
            get { return _Hheight; }
            set { _Hheight = value; }
        }

        double _Dwidth;
        /// <summary>
        /// 底面宽
        /// </summary>
        [SectionProperty("底面宽")]
        public double Dwidth
        {
            get { return _Dwidth; }
            set { _Dwidth = value; }
        }

        double _Fheight;
        /// <summary>
        /// 底面高
        /// </summary>
        [SectionProperty("底面高")]
        public double Fheight
        {
            get { return _Fheight; }
            set { _Fheight = value; }
        }

        double _Uwidth;
        /// <summary>
        /// 上部宽
        /// </summary>
        [SectionProperty("上部宽")]
        public double Uwidth
        {
            get { return _Uwidth; }
            set { _Uwidth = value; }
        }

        double _Theight;
        /// <summary>
        /// 上部高
        /// </summary>
        [SectionProperty("上部高")]
        public double Theight
        {
            get { return _Theight; }
            set { _Theight = value; }
        }

        public override Double Width
        {
            get
            {
                // Example: Dwidth 30, Bwidth 10, Uwidth 20 give a Width of 30.
                return Math.Max(Math.Max(Dwidth, Bwidth), Uwidth);
            }
        }

        public override Double Height
        {
            get
            {
                return Hheight;
            }
        }

        public override XcSectionType SectionType
        {
            get { return XcSectionType.SectionZ; }
        }


        public override string Specification
        {
            get
            {
                // Labels and values alternate with no separator, in the order height, bottom
                // width, bottom height, middle width, top width, top height.
                return "高" + Hheight + "底宽" + Dwidth + "底高" + Fheight + "中宽" + Bwidth + "上宽" + Uwidth + "上高" + Theight;
            }
        }

        public override double GetArea(int bpt = 0)
        {
            // Area is a bottom rectangle of Bwidth by Fheight, plus the web and top, Bwidth wide
            // over the rest of Hheight, plus two triangles for the width differences. Example:
            // B=10, F=5, H=50, U=20, T=4, D=30 gives 50+450+50+20=570. A Dwidth or Uwidth smaller
            // than Bwidth takes its triangle off.
            var ret = Bwidth * Fheight
                + Bwidth * (Hheight - Fheight)
                + (Dwidth - Bwidth) * Fheight / 2
                + (Uwidth - Bwidth) * Theight / 2;
            return ret;
        }
        public override IList<GePoint3d[]> GetBorder()
        {
            List<GePoint3d> list = new List<GePoint3d>();

            // The top and bottom flanges reach left from x=0 by Uwidth and Dwidth.
            var x1 = -Uwidth;
            var x3 = -Dwidth;

            var o = new GePoint3d();
            var x2 = o.X;
            // x4 is x3 plus Dwidth, so it always works out to 0. When o lies at the origin, x2 and
            // x5 are 0 as well, x6 and x8 are -Bwidth/2, and x9 is +Bwidth/2.
            var x4 = x3 + Dwidth;
            var x5 = (x2 + x4) / 2;
            var x6 = x2 - Bwidth / 2;
            var x8 = x5 - Bwidth / 2;
            var x9 = x5 + Bwidth / 2;


            // With o at the origin and D=30, B=10, H=50, F=5, U=20, T=4, the corners run a0
            // (-30,0), a1 (-30,5), a2 (5,50), a3 (-20,50), a4 (-20,46), a5 (-5,46), a6 (-5,5), a7
            // (0,0).
            var a0 = new GePoint3d(x3, 0);
            var a1 = new GePoint3d(x3, Fheight);
            var a2 = new GePoint3d(x9, this.Hheight);
            var a3 = new GePoint3d(x1, this.Hheight);
            var a4 = new GePoint3d(x1, this.Hheight - this.Theight);
            var a5 = new GePoint3d(x8, this.Hheight - this.Theight);
            var a6 = new GePoint3d(x6, this.Fheight);
            var a7 = new GePoint3d(x5, 0);

            // count is passed to both GetArcPoints calls, one for the run from a1 to a2 and one
            // from a6 to a7.
            var count = 2;
            // The outline starts at o, then visits a0, the a1-to-a2 arc points, a2, the top edge
            // to a3, down to a4, in to a5, the a6-to-a7 arc points, and a7. With o at the origin,
            // a7 repeats the start point.
            list.Add(o);
            list.Add(a0);
            list.AddRange(XcTools.GetArcPoints(a1, a2, count, true));
            list.Add(a2);
            list.Add(a3);
            list.Add(a4);
            list.Add(a5);
            list.AddRange(XcTools.GetArcPoints(a6, a7, count, true));
            list.Add(a7);

            // The single outer loop is wrapped in a list of loops, the form XcTools.ReturnPS
            // takes.
            List<List<GePoint3d>> lss = new List<List<GePoint3d>>();
            lss.Add(list);
            return XcTools.ReturnPS(lss);
        }
    }
}
