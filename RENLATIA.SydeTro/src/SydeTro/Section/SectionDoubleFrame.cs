using System;
using System.Collections.Generic;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    [Serializable]
    [SectionType("箱形劲")]
    public class SectionDoubleFrame : SectionSteelReinforcedConcrete
    {
        #region 成员变量
        //钢骨总宽
        private double _Uwidth = 0;
        //截面总宽
        private double _B = 0;
        //截面总高
        private double _H = 0;
        //钢骨上下宽
        private double _DUThickness = 0;
        //钢骨左右宽
        private double _LRThickness = 0;
        //钢骨总高
        private double _Twidth = 0;

        /// <summary>
        /// 钢骨总宽
        /// </summary>
        [SectionProperty("钢骨总宽")]
        public double Uwidth
        {
            get { return _Uwidth; }
            set { _Uwidth = value; }
        }

        /// <summary>
        /// 钢骨总高
        /// </summary>
        [SectionProperty("钢骨总高","h")]
        public double Twidth
        {
            get { return _Twidth; }
            set { _Twidth = value; }
        }

        /// <summary>
        /// 钢骨左右壁厚
        /// </summary>
        [SectionProperty("钢骨左右宽","左厚")]
        public double LRThickness
        {
            get { return _LRThickness; }
            set { _LRThickness = value; }
        }

        /// <summary>
        /// 钢骨上下壁厚
        /// </summary>
        [SectionProperty("钢骨上下宽")]
        public double DUThickness
        {
            get { return _DUThickness; }
            set { _DUThickness = value; }
        }

        /// <summary>
        /// 截面总高
        /// </summary>
        [SectionProperty("截面总高")]
        public double H
        {
            get { return _H; }
            set { _H = value; }
        }

        /// <summary>
        /// 截面总宽
        /// </summary>
        [SectionProperty("截面总宽", "b")]
        public double B
        {
            get { return _B; }
            set { _B = value; }
        }
        #endregion

        #region 重写ISection接口中属性
        /// <summary>
        /// 截面截面高度
        /// </summary>
        public override double Height
        {
            get { return H; }
        }

        /// <summary>
        /// 截面截面宽度
        /// </summary>
        public override double Width
        {
            get { return B; }
        }

        /// <summary>
        /// 截面类型
        /// </summary>
        public override XcSectionType SectionType
        {
            get { return XcSectionType.DoubleFrame; }
        }

        /// <summary>
        /// 截面描述，仅钢截面时与SteelSpecification一致
        /// </summary>
        public override string Specification
        {
            // {3} appears twice, so the top/bottom thickness fills both of the last two slots, for
            // example "H400*300*20*16*16". B and H are left out.
            get { return string.Format("H{0}*{1}*{2}*{3}*{3}", Twidth, Uwidth, LRThickness, DUThickness); }
        }
        #endregion

        #region 重写基类方法

        /// <summary>
        /// 获取钢截面
        /// </summary>
        protected override SectionBase GetSteelSection()
        {
            IList<GePoint3d[]> poly = new List<GePoint3d[]>();
            // The loops take the steel sizes Uwidth and Twidth. n1 is the centre line of the left
            // wall, Uwidth/2 - LRThickness/2 left of the middle. For example, Uwidth=400 and LR=20
            // give n1=-190, n2=-200, n3=-180.
            double n1 = -(Uwidth / 2 - LRThickness / 2);
            double n2 = -(Uwidth / 2);
            double n3 = n2 + LRThickness;
            double n4 = -n2;
            double n5 = -n1;
            double t1 = 0;
            // t1..t4 run from the bottom: the bottom flange top, the top flange bottom, and the
            // steel height Twidth. For example, Twidth=500 and DU=20 give t2=20, t3=480, t4=500.
            double t2 = t1 + DUThickness;
            double t3 = t1 + (Twidth - DUThickness);
            double t4 = t1 + Twidth;
            // The first loop runs from the full-width bottom and top edges back through the left
            // wall. The second loop is mirrored on the right using n1 and n5.
            GePoint3d[] p = new GePoint3d[]
            {
                new GePoint3d(n2, t1, 0),
                new GePoint3d(n4, t1, 0),
                new GePoint3d(n4, t4, 0),
                new GePoint3d(n2, t4, 0),
                new GePoint3d(n2, t3, 0),
                new GePoint3d(n3, t3, 0),
                new GePoint3d(n3, t2, 0),
                new GePoint3d(n2, t2, 0)
            };
            GePoint3d[] p1 = new GePoint3d[]
            {
                new GePoint3d(n5, t1, 0),
                new GePoint3d(n1, t1, 0),
                new GePoint3d(n1, t2, 0),
                new GePoint3d(n5, t2, 0),
                new GePoint3d(n5, t3, 0),
                new GePoint3d(n1, t3, 0),
                new GePoint3d(n1, t4, 0),
                new GePoint3d(n5, t4, 0)
            };
            poly.Add(p);
            poly.Add(p1);
            // The steel part is built from both loops together with the material and laying mode
            // taken from this section.
            return SectionHelper.CreateSteelSection(this, poly, MaterialType, LayingMode);
        }

        /// <summary>
        /// 获取混凝土截面
        /// </summary>
        protected override SectionBase GetConcreteSection()
        {
            IList<GePoint3d[]> Listborder = SectionHelper.GetBorder(this);
            SectionBase result;

            if (null != Listborder)
            {
                // The concrete rectangle is sized from Twidth alone, 3/4 high and 2/5 wide; for
                // example, Twidth=400 gives 300×160. The border itself is only tested for null.
                result = new SectionRectangle
                {
                    RHeight = (3 * Twidth / 4),
                    RWidth = (2 * Twidth / 5),
                };
            }
            else
            {
                result = null;
            }
            return result;
        }
        #endregion

    }
}
