using System;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 圆形柱内十字工
    /// </summary>
    [Serializable]
    [SectionType("圆形柱内十字工")]
    public class SectionCorssInCircle : SectionSteelReinforcedConcrete
    {
        #region 成员变量
        /// <summary>
        /// _B backs the diameter (_Width) and _F backs the flange width F.
        /// </summary>
        private double _T = 0;//纵向工形翼缘厚度
        private double _B = 0;//直径
        private double _U = 0;//纵向工形腹板厚度
        private double _D = 0;//纵向工形截面总高
        private double _F = 0;//纵向工形翼缘宽度
        private double _T1 = 0;//横向工形翼缘厚度
        private double _U1 = 0;//横向工形腹板厚度
        private double _D1 = 0;//横向工形截面总高
        private double _F1 = 0;//横向工形截面总宽(包含柱宽度)
        #endregion
        #region 钢截面属性

        /// <summary>
        /// 直径
        /// </summary>
        [SectionProperty("直径")]
        public double _Width
        {
            get { return _B; }
            set { _B = value; }
        }

        /// <summary>
        /// 截面截面高度，规则以面层与G轴交点为坐标原点，向上为正轴向
        /// </summary>
        public override double Height
        {
            // Height and Width both return the diameter, treating the outline as the circle's
            // bounding square.
            get { return _Width; }
        }

        /// <summary>
        /// 截面截面宽度，规则以面层与S轴交点为坐标原点，向左为正轴向
        /// </summary>
        public override double Width
        {
            get { return _Width; }
        }

        /// <summary>
        /// U纵向工形腹板厚度
        /// </summary>
        [SectionProperty("纵向工形腹板厚度")]
        public double U
        {
            get { return _U; }
            set { _U = value; }
        }

        /// <summary>
        /// T纵向工形翼缘厚度
        /// </summary>
        [SectionProperty("纵向工形翼缘厚度")]
        public double T
        {
            get { return _T; }
            set { _T = value; }
        }


        /// <summary>
        /// D纵向工形截面总高
        /// </summary>
        [SectionProperty("纵向工形截面总高")]
        public double D
        {
            get { return _D; }
            set { _D = value; }
        }

        /// <summary>
        /// F纵向工形翼缘宽度
        /// </summary>
        [SectionProperty("纵向工形翼缘宽度")]
        public double F
        {
            get { return _F; }
            set { _F = value; }
        }


        /// <summary>
        /// U1横向工形腹板厚度
        /// </summary>
        [SectionProperty("横向工形腹板厚度")]
        public double U1
        {
            get { return _U1; }
            set { _U1 = value; }
        }

        /// <summary>
        /// T1横向工形翼缘厚度
        /// </summary>
        [SectionProperty("横向工形翼缘厚度")]
        public double T1
        {
            get { return _T1; }
            set { _T1 = value; }
        }


        /// <summary>
        /// D1横向工形截面总高
        /// </summary>
        [SectionProperty("横向工形截面总高")]
        public double D1
        {
            get { return _D1; }
            set { _D1 = value; }
        }

        /// <summary>
        /// F1横向工形截面总宽(包含柱宽度)
        /// </summary>
        [SectionProperty("横向工形截面总宽")]
        public double F1
        {
            get { return _F1; }
            set { _F1 = value; }
        }
        #endregion
        #region 重写ISection接口中属性
        /// <summary>
        /// 截面类型
        /// </summary>
        public override XcSectionType SectionType
        {
            get { return XcSectionType.CorssInCircle; }
        }

        /// <summary>
        /// 截面描述，仅钢截面时与SteelSpecification一致
        /// </summary>
        public override string Specification
        {
            // Each cross member is written as D*F*U*T, longitudinal first and then transverse.
            get { return string.Format("ICF{0}*{1}*{2}*{3}-ICF{4}*{5}*{6}*{7}", _D, _F, _U, _T, _D1, _F1, _U1, _T1); }
        }
        #endregion
        #region 重写基类方法

        /// <summary>
        /// 获取钢截面
        /// </summary>
        protected override SectionBase GetSteelSection()
        {
            // The whole section is treated as steel, and the concrete part is null, so callers
            // must handle a missing concrete section.
            return this;
        }

        /// <summary>
        /// 获取混凝土截面
        /// </summary>
        protected override SectionBase GetConcreteSection()
        {
            return null;
        }
        #endregion
    }
}
