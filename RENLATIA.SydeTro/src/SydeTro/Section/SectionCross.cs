/*
 * Describes a cross-shaped section through six sizes: a vertical limb Bwidth wide and Hheight
 * tall, and a horizontal arm Theight high that reaches Dwidth to the left and Fwidth to the right,
 * with Uheight of the limb above it. The letter properties B1, B2, B3, H, H1 and H2 are aliases
 * for these fields and are what Specification prints. GetArea and GetSectionInfo work out area and
 * flange sizes from the same fields, and GetBorder turns them into one outline.
 */
using System;
using System.Collections.Generic;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 十字形截面
    /// </summary>
    [Serializable]
    [SectionType("十字形", 3)]
    public class SectionCross : SectionBase
    {
        //上部高
        private double _Uheight = 0;
        //上部宽
        private double _Bwidth = 0;
        //总体高度
        private double _Hheight = 0;

        //左侧宽
        private double _Dwidth = 0;
        //右侧宽
        private double _Fwidth = 0;
        //中间高
        private double _Theight = 0;
        #region 钢截面属性

        /// <summary>
        /// B2
        /// </summary>
        [SectionProperty("上部宽")]
        public double Bwidth
        {
            get { return _Bwidth; }
            set { _Bwidth = value; }
        }
        /// <summary>
        /// B2=Bwidth
        /// </summary>
        public double B2
        {
            get { return Bwidth; }
        }


        /// <summary>
        /// H1
        /// </summary>
        [SectionProperty("上部高")]
        public double Uheight
        {
            get { return _Uheight; }
            set { _Uheight = value; }
        }
        /// <summary>
        /// H1=Uheight
        /// </summary>
        public double H1
        {
            get { return Uheight; }
        }

        /// <summary>
        /// B3
        /// </summary>
        [SectionProperty("右侧宽")]
        public double Fwidth
        {
            get { return _Fwidth; }
            set { _Fwidth = value; }
        }
        /// <summary>
        /// B3=Fwidth
        /// </summary>
        public double B3
        {
            get { return Fwidth; }
        }

        /// <summary>
        /// B1
        /// </summary>
        [SectionProperty("左侧宽")]
        public double Dwidth
        {
            get { return _Dwidth; }
            set { _Dwidth = value; }
        }
        /// <summary>
        /// B1=Dwidth
        /// </summary>
        public double B1
        {
            get { return Dwidth; }
        }

        /// <summary>
        /// H
        /// </summary>
        [SectionProperty("总体高度")]
        public double Hheight
        {
            get { return _Hheight; }
            set { _Hheight = value; }
        }

        /// <summary>
        /// H=Hheight
        /// </summary>
        public double H
        {
            get { return Hheight; }
            // H is the only alias with a setter; it writes the same field as Hheight, so setting
            // either changes Height and Specification.
            set { _Hheight = value; }
        }

        /// <summary>
        /// H2
        /// </summary>
        [SectionProperty("中间高")]
        public double Theight
        {
            get { return _Theight; }
            set { _Theight = value; }
        }
        /// <summary>
        /// H2=Theight
        /// </summary>
        public double H2
        {
            get { return Theight; }
        }
        #endregion
        #region 重写ISection接口中属性

        /// <summary>
        /// 截面截面高度，规则以面层与G轴交点为坐标原点，向上为正轴向
        /// </summary>
        public override double Height
        {
            get { return Hheight; }
        }

        /// <summary>
        /// 截面截面宽度，规则以面层与S轴交点为坐标原点，向左为正轴向
        /// </summary>
        public override double Width
        {
            // Width reports Dwidth + Bwidth + Fwidth, the total width GetSectionInfo gives.
            get { return Dwidth + Bwidth + Fwidth; }
        }

        /// <summary>
        /// 截面类型
        /// </summary>
        public override XcSectionType SectionType
        {
            get { return XcSectionType.Cross; }
        }
        /// <summary>
        /// 截面描述，仅钢截面时与SteelSpecification一致
        /// </summary>
        public override string Specification
        {
            // Order is Dwidth, Uheight, Hheight, Bwidth, Theight, Fwidth; e.g. 150, 200, 600, 200,
            // 200, 150 gives 150*200*600*200*200*150, each number formatted with the current
            // culture.
            get { return string.Format("{0}*{1}*{2}*{3}*{4}*{5}", B1, H1, H, B2, H2, B3); }
        }

        /// <summary>
        /// 缩减标识符
        /// </summary>
        public override string ShortSpecification
        {
            get
            {
                // Fixed short identifier, whatever the sizes.
                return "L";
            }
        }
        #endregion
        #region 重写ISection接口方法

        /// <summary>
        /// 计算截面面积,最终值为_xArea
        /// </summary>
        /// <param name="bpt">0:无孔洞 1：边侧孔洞 2：中间孔洞 3：边侧螺栓孔洞 4：中间锚栓孔洞</param>
        public override double GetArea(int bpt = 0)
        {
            double area = 0.0;
            // The vertical limb counts at full height and each arm only as its own
            // width-by-Theight strip, so the centre overlap is counted once; e.g. Bwidth 200,
            // Hheight 600, Dwidth 150, Fwidth 150, Theight 200 gives 120000 + 30000 + 30000 =
            // 180000. bpt plays no part.
            area = (Bwidth * Hheight) + (Dwidth * Theight) + (Fwidth * Theight);
            // Rounded to four decimal places.
            return Math.Round(area, 4);
        }

        /// <summary>
        /// 重写的方法，获取截面顶点集合
        /// </summary>
        /// <returns>
        /// 截面顶点集合
        /// </returns>
        public override IList<GePoint3d[]> GetBorder()
        {
            IList<GePoint3d[]> p_objpList = new List<GePoint3d[]>();

            // One loop of twelve vertices with z left at 0, placed from the fields as they stand
            // and never reordered.
            GePoint3d[] p_objArr = new GePoint3d[12];

            p_objArr[0] = new GePoint3d(0, 0, 0);
            p_objArr[1] = new GePoint3d(0, Hheight, 0);
            p_objArr[2] = new GePoint3d(Dwidth, Hheight, 0);
            p_objArr[3] = new GePoint3d(Dwidth, Hheight - Uheight, 0);
            p_objArr[4] = new GePoint3d(Dwidth - Bwidth, Hheight - Uheight, 0);
            p_objArr[5] = new GePoint3d(Dwidth - Bwidth, Hheight, 0);

            p_objArr[6] = new GePoint3d((Dwidth - Bwidth) + Fwidth, Hheight, 0);
            p_objArr[7] = new GePoint3d(Dwidth + Fwidth, Hheight, 0);
            p_objArr[8] = new GePoint3d(Dwidth + Fwidth, Hheight - Uheight, 0);
            p_objArr[9] = new GePoint3d(Dwidth + Fwidth - Bwidth, Hheight - Uheight, 0);
            p_objArr[10] = new GePoint3d(Dwidth + Fwidth - Bwidth, 0, 0);
            p_objArr[11] = new GePoint3d(Dwidth, 0, 0);

            // GetptArr hands the array back unchanged, so the list holds this very array as its
            // single loop.
            p_objpList.Add(GetptArr(p_objArr));
            return p_objpList;
        }

        /// <summary>
        /// 竖向翼缘宽为上部宽，水平翼缘宽为中间高；左、右翼缘伸出左侧宽、右侧宽，顶部伸出上部高，
        /// 底部伸出其余的高；总宽为左侧宽+上部宽+右侧宽
        /// </summary>
        public override void GetSectionInfo(ref double wh, out double wv, out double hbot, out double hlet, out double htop, out double hrit, out double h, out double b)
        {
            // wh arrives by ref, but its incoming value is ignored and replaced with Theight.
            wh = Theight;
            wv = Bwidth;
            hlet = Dwidth;
            hrit = Fwidth;
            htop = Uheight;
            // The part of the vertical limb below the arm: e.g. Hheight 600, Uheight 200, Theight
            // 200 gives 200; if Uheight + Theight exceeds Hheight it comes out negative.
            hbot = Hheight - Uheight - Theight;
            h = Hheight;
            // Same total as Width, e.g. 150 + 200 + 150 = 500.
            b = Dwidth + Bwidth + Fwidth;
        }

        /// <summary>
        /// 获取截面顶点集合
        /// </summary>
        /// <param name="p_obj"></param>
        /// <returns></returns>
        private GePoint3d[] GetptArr(GePoint3d[] p_obj)
        {
            return p_obj;
        }

        #endregion

    }
}
