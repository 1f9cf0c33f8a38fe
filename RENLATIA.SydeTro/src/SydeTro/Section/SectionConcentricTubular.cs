using System;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    [Serializable]
    [SectionType("同心管")]
    public class SectionConcentricTubular : SectionBase
    {
        #region 成员变量

        //外圆直径
        private double _Bwidth = 0;
        //内圆直径
        private double _Hwidth = 0;
        //外圆壁厚
        private double _BTw = 0;
        //内圆壁厚
        private double _HTw = 0;

        /// <summary>
        /// 1
        /// </summary>
        [SectionProperty("外圆直径")]
        public double Bwidth
        {
            get { return _Bwidth; }
            set { _Bwidth = value; }
        }

        /// <summary>
        /// 2
        /// </summary>
        [SectionProperty("外圆壁厚")]
        public double BTw
        {
            get { return _BTw; }
            set { _BTw = value; }
        }

        /// <summary>
        /// 3
        /// </summary>
        [SectionProperty("内圆直径","內圆直径")]
        public double Hwidth
        {
            get { return _Hwidth; }
            set { _Hwidth = value; }
        }

        /// <summary>
        /// 4
        /// </summary>
        [SectionProperty("内圆壁厚")]
        public double HTw
        {
            get { return _HTw; }
            set { _HTw = value; }
        }

        #endregion

        #region 重写ISection接口中属性
        /// <summary>
        /// 截面类型
        /// </summary>
        public override XcSectionType SectionType
        {
            get
            {

                // Only the section type is overridden here; area and outline come from
                // SectionBase.
                return XcSectionType.ConcentricTubular;
            }
        }

        /// <summary>
        /// 高度
        /// </summary>
        public override double Height
        {
            // Height and Width are both the outer diameter, so size checks on this section see Bwidth.
            get { return Bwidth; }
        }

        /// <summary>
        /// 宽度
        /// </summary>
        public override double Width
        {
            get { return Bwidth; }
        }

        /// <summary>
        /// 截面规格
        /// </summary>
        public override string Specification
        {
            // Order is outer diameter, outer wall, inner diameter, inner wall. For example, 600,
            // 20, 400 and 16 give "600-20-400-16".
            get { return string.Format("{0}-{1}-{2}-{3}", Bwidth, BTw, Hwidth, HTw); }
        }
        #endregion
    }
}
