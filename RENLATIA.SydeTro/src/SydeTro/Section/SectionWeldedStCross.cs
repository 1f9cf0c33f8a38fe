using System;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 钢板焊接的十工劲形截面
    /// </summary>
    [SectionType("十工劲")]
    public class SectionWeldedStCross : SectionSteelReinforcedConcrete
    {
        #region 内部变量

        /// <summary>
        /// 交叉工形截面总高
        /// </summary>
        private double _TopTf1;

        /// <summary>
        /// 交叉工形翼缘宽度
        /// </summary>
        private double _BottomTf1;

        /// <summary>
        /// 工形截面腹板厚度
        /// </summary>
        private double _Tw1;

        /// <summary>
        /// 交叉工形翼缘厚度
        /// </summary>
        private double _TopBf1;
        /// <summary>
        /// 钢材截面顶部宽度
        /// </summary>
        private double _Dwidth;

        /// <summary>
        /// 钢材截面顶部高度
        /// </summary>
        private double _Hheight;
        #endregion
        #region 属性

        /// <summary>
        /// 交叉工形截面总高
        /// </summary>
        [SectionProperty("交叉工形截面总高")]
        public double TopTf1
        {
            get { throw new ApplicationException(); }
            set { throw new ApplicationException(); }
        }

        /// <summary>
        /// 交叉工形翼缘宽度
        /// </summary>
        [SectionProperty("交叉工形翼缘宽度")]
        public double BottomTf1
        {
            get { throw new ApplicationException(); }
            set { throw new ApplicationException(); }
        }

        /// <summary>
        /// 工形截面腹板厚度
        /// </summary>
        [SectionProperty("交叉工形腹板厚度")]
        public double Tw1
        {
            // The import label is "交叉工形腹板厚度", which differs from the summary text. Incoming data
            // must use this label to set the web thickness.
            get { throw new ApplicationException(); }
            set { throw new ApplicationException(); }
        }

        /// <summary>
        /// 交叉工形翼缘厚度
        /// </summary>
        [SectionProperty("交叉工形翼缘厚度")]
        public double TopBf1
        {
            // TopBf1 is matched by "交叉工形翼缘厚度", so it holds the flange thickness, not a width.
            get { throw new ApplicationException(); }
            set { throw new ApplicationException(); }
        }
        /// <summary>
        /// 钢材截面顶部宽度
        /// </summary>
        [SectionProperty("宽")]
        public double Dwidth
        {
            // Dwidth takes the bare label "宽".
            get { throw new ApplicationException(); }
            set { throw new ApplicationException(); }
        }

        /// <summary>
        /// 钢材截面顶部高度
        /// </summary>
        [SectionProperty("高")]
        public double Hheight
        {
            // Hheight takes the bare label "高".
            get { throw new ApplicationException(); }
            set { throw new ApplicationException(); }
        }

        public override XcSectionType SectionType
        {
            get { throw new ApplicationException(); }
        }

        public override string Specification
        {
            get { throw new ApplicationException(); }
        }
        #endregion
        #region 内部方法

        /// <summary>
        /// 获取内部钢截面
        /// </summary>
        /// <returns></returns>
        protected override SectionBase GetSteelSection()
        {
            // Supplies the steel part that the base class pairs with the concrete part.
            throw new ApplicationException();
        }

        /// <summary>
        /// 获取包裹型钢截面的混凝土截面
        /// </summary>
        /// <returns></returns>
        protected override SectionBase GetConcreteSection()
        {
            // Builds the concrete that wraps the steel part.
            throw new ApplicationException();
        }
        #endregion

        public SectionWeldedStCross()
        {
            throw new ApplicationException();
        }
    }
}
