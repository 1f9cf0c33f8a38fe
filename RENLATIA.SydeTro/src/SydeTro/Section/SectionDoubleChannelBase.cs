/*
 * Holds seven sizes (upper width and height, middle width, spacing, base width and height, total
 * height) for the T-shaped and double-channel sections that derive from it. Each size is a plain
 * field behind a property tagged for the section property system, and no geometry is built here.
 * Height gives the total height, Width the base width, and Specification lists all seven.
 */
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 双槽基类（T形、双槽）
    /// </summary>
    public class SectionDoubleChannelBase : SectionBase
    {
        #region 成员变量

        //中间宽
        private double _Bwidth = 0;
        //总体高度
        private double _Hheight = 0;
        //地面高
        private double _Dheight = 0;
        //间距
        private double _Fheight = 0;
        //上面宽
        private double _Uwidth = 0;
        //地面宽
        private double _Dwidth = 0;
        //上面高
        private double _Theight = 0;

        /// <summary>
        /// B
        /// </summary>
        [SectionProperty("上面宽")]
        public double Uwidth
        {
            get { return _Uwidth; }
            set { _Uwidth = value; }
        }

        /// <summary>
        /// H
        /// </summary>
        [SectionProperty("上面高")]
        public double Theight
        {
            get { return _Theight; }
            set { _Theight = value; }
        }

        /// <summary>
        /// F
        /// </summary>
        [SectionProperty("中间宽")]
        public double Bwidth
        {
            get { return _Bwidth; }
            set { _Bwidth = value; }
        }

        /// <summary>
        /// U
        /// </summary>
        [SectionProperty("间距")]
        public double Fheight
        {
            get { return _Fheight; }
            set { _Fheight = value; }
        }

        /// <summary>
        /// T
        /// </summary>
        [SectionProperty("地面宽")]
        public double Dwidth
        {
            get { return _Dwidth; }
            set { _Dwidth = value; }
        }

        /// <summary>
        /// D
        /// </summary>
        [SectionProperty("地面高")]
        public double Dheight
        {
            get { return _Dheight; }
            set { _Dheight = value; }
        }

        /// <summary>
        /// H3  D
        /// </summary>
        [SectionProperty("总体高度")]
        public double Hheight
        {
            get { return _Hheight; }
            set { _Hheight = value; }
        }
        #endregion
        #region 重写ISection接口中属性
        public override double Height
        {
            get { return Hheight; }
        }

        public override double Width
        {
            // Width is the base width Dwidth alone, not the largest of Uwidth, Bwidth and Dwidth,
            // so a wider top does not show here.
            get { return Dwidth; }
        }

        public override XcSectionType SectionType
        {
            // Subclasses that do not override this report DoubleChannelBase; SectionDoubleChannel
            // is one such.
            get { return XcSectionType.DoubleChannelBase; }
        }

        public override string Specification
        {
            // Order is Uwidth, Theight, Bwidth, Fheight, Dwidth, Dheight, Hheight, each formatted
            // with the current culture; e.g. 200*20*10*100*200*20*300.
            get { return string.Format("{0}*{1}*{2}*{3}*{4}*{5}*{6}", Uwidth, Theight, Bwidth, Fheight, Dwidth, Dheight, Hheight); }
        }
        #endregion
    }
}
