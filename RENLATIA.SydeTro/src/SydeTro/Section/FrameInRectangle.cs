/*
 * Describes a rectangular column section with a box steel tube inside. The outer rectangle HC × BC
 * sets the reported Height and Width and the concrete area. Of the six tube values, only Bwidth
 * and Hheight are used, to form the specification text; the rest are only stored.
 */
using System;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 矩形柱内箱形钢管
    /// </summary>
    [Serializable]
    [SectionType("矩形柱内箱形钢管")]
    public class FrameInRectangle : SectionBase
    {
        /// <summary>
        /// HC and BC are the outer rectangle; the other fields describe the tube.
        /// </summary>
        private double _HC;
        private double _BC;
        private double _Uwidth;
        private double _Bwidth;
        private double _Hheight;
        private double _Dwidth;
        private double _Fwidth;
        private double _Twidth;

        /// <summary>
        /// 矩形的高
        /// </summary>
        [SectionPropertyAttribute("矩形的高")]
        public double HC
        {
            get { return this._HC; }
            set { this._HC = value; }
        }

        /// <summary>
        /// 矩形的宽
        /// </summary>
        [SectionPropertyAttribute("矩形的宽")]
        public double BC
        {
            get { return this._BC; }
            set { this._BC = value; }
        }

        /// <summary>
        /// 上宽
        /// </summary>
        [SectionPropertyAttribute("上宽")]
        public double Uwidth
        {
            get { return this._Uwidth; }
            set { this._Uwidth = value; }
        }

        /// <summary>
        /// 宽
        /// </summary>
        [SectionPropertyAttribute("宽")]
        public double Bwidth
        {
            get { return this._Bwidth; }
            set { this._Bwidth = value; }
        }

        /// <summary>
        /// 左宽
        /// </summary>
        [SectionPropertyAttribute("左宽")]
        public double Twidth
        {
            get { return this._Twidth; }
            set { this._Twidth = value; }
        }

        /// <summary>
        /// 右宽
        /// </summary>
        [SectionPropertyAttribute("右宽")]
        public double Fwidth
        {
            get { return this._Fwidth; }
            set { this._Fwidth = value; }
        }

        /// <summary>
        /// 底宽
        /// </summary>
        [SectionPropertyAttribute("底宽")]
        public double Dwidth
        {
            get { return this._Dwidth; }
            set { this._Dwidth = value; }
        }

        /// <summary>
        /// 高
        /// </summary>
        [SectionPropertyAttribute("高")]
        public double Hheight
        {
            get { return this._Hheight; }
            set { this._Hheight = value; }
        }

        /// <summary>
        /// 截面的高
        /// </summary>
        public override double Height
        {
            // Height is the outer HC, not the tube's Hheight.
            get { return this.HC; }
        }

        /// <summary>
        /// 宽度
        /// </summary>
        public override double Width
        {
            get { return this.BC; }
        }

        public override XcSectionType SectionType
        {
            get { return XcSectionType.FrameInRectangle; }
        }

        public override string Specification
        {
            // Each value is rounded to a whole number with no separator, so Bwidth 200.4 and
            // Hheight 300 give RM200300.
            get { return string.Format("RM{0:0}{1:0}", this.Bwidth, this.Hheight); }
        }

        /// <summary>
        /// 按类型返回不同的面积
        /// </summary>
        /// <param name="bpt">类型{0：截面积，1：混凝土截面积}</param>
        /// <returns>面积</returns>
        public override double GetArea(int bpt = 0)
        {
            // Zero returns the base Area. Any other value returns the full outer rectangle BC ×
            // HC, for example 400 × 600 = 240000, with nothing taken off for the tube.
            double result;
            if (bpt == 0)
            {
                result = this.Area;
            }
            else
            {
                result = this.BC * this.HC;
            }
            return result;
        }
    }
}
