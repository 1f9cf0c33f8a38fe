/*
 * Models a T section with four private doubles: bottom width, height, flange thickness and top
 * width. Each is exposed through a settable property tagged with SectionProperty labels, and four
 * read-only properties, Tw, Tf, Bf and D, sit alongside them without tags. The class overrides
 * SectionBase's width, height, section type, specification, short specification, area and border
 * members. As written, every accessor, method and the constructor throw ApplicationException.
 */
using System;
using System.Collections.Generic;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// T型截面
    /// </summary>
    public class SectionTBase : SectionBase
    {
        #region 内部变量

        /// <summary>
        /// 底宽
        /// </summary>
        private double _Bwidth;

        /// <summary>
        /// 高
        /// </summary>
        private double _Fwidth;

        /// <summary>
        /// 翼缘厚度
        /// </summary>
        private double _Hwidth;

        /// <summary>
        /// 顶宽
        /// </summary>
        private double _Dwidth;
        #endregion
        #region 属性
        /// <summary>
        /// 底部宽度
        /// </summary>
        [SectionProperty("宽度", "底宽", "b")]
        public double Bwidth 
        {
            get { throw new ApplicationException(); }
            set { throw new ApplicationException(); }
        }
        /// <summary>
        /// 腹板厚度
        /// </summary>
        public double Tw
        {
            // Tw is get-only and has no SectionProperty attribute, unlike Dwidth, whose summary
            // also describes web thickness.
            get { throw new ApplicationException(); }
        }

        /// <summary>
        /// 高
        /// </summary>
        [SectionProperty("高度", "顶高", "h", "d")]
        public double Fwidth
        {
            get { throw new ApplicationException(); }
            set { throw new ApplicationException(); }
        }

        /// <summary>
        /// 翼缘厚度
        /// </summary>
        public double Tf
        {
            // Tf is likewise get-only and untagged, while Hwidth is the settable, tagged property
            // whose summary calls it flange thickness.
            get { throw new ApplicationException(); }
        }
        /// <summary>
        /// 顶宽（腹板厚度）
        /// </summary>
        [SectionProperty("腹板厚度", "顶宽", "tw", "s")]
        public double Dwidth
        {
            get { throw new ApplicationException(); }
            set { throw new ApplicationException(); }
        }

        /// <summary>
        /// 底部宽度
        /// </summary>
        public double Bf
        {
            // Bf has no setter; of the two bottom-width properties, Bwidth is the one that can be
            // assigned and that carries the attribute labels.
            get { throw new ApplicationException(); }
        }
        /// <summary>
        /// 底高（翼缘厚度）
        /// </summary>
        [SectionProperty("翼缘厚度", "底高", "tf", "t")]
        public double Hwidth
        {
            get { throw new ApplicationException(); }
            set { throw new ApplicationException(); }
        }

        /// <summary>
        /// 高度
        /// </summary>
        public double D
        {
            get { throw new ApplicationException(); }
        }
        #endregion
        #region 属性
        /// <summary>
        /// 宽度
        /// </summary>
        public override double Width
        {
            get { throw new ApplicationException(); }
        }
        /// <summary>
        /// 高度
        /// </summary>
        public override double Height
        {
            get { throw new ApplicationException(); }
        }
        /// <summary>
        /// 截面类型。
        /// </summary>
        public override XcSectionType SectionType
        {
            get { throw new ApplicationException(); }
        }

        /// <summary>
        /// 截面规格。
        /// </summary>
        public override string Specification
        {
            get { throw new ApplicationException(); }
        }
        /// <summary>
        /// Of the sections shown, this class alone overrides ShortSpecification as well as
        /// Specification.
        /// </summary>
        public override string ShortSpecification
        {
            get { throw new ApplicationException(); }
        }
        #endregion
        #region 方法
        /// <summary>
        /// 获取截面面积
        /// </summary>
        /// <returns></returns>
        public override double GetArea(int bpt = 0)
        {
            // Callers that omit bpt pass 0, the same default used by the other GetArea overrides
            // shown.
            throw new ApplicationException();
        }
        /// <summary>
        /// 获取边界点（没有闭合）。
        /// </summary>
        /// <returns></returns>
        public override IList<GePoint3d[]> GetBorder()
        {
            // The result is a list of point arrays rather than one array, so a border can be
            // returned as several separate runs of GePoint3d points.
            throw new ApplicationException();
        }
        /// <summary>
        /// SectionT's constructor declares no base call, so it runs this parameterless constructor
        /// implicitly before its own body.
        /// </summary>
        public SectionTBase()
        {
            throw new ApplicationException();
        }
        #endregion
    }
}
