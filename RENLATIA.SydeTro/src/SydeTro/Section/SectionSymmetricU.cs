/*
 * Declares the serializable symmetric channel section labelled 对称槽钢, built on SectionWeldU and
 * adding a private web thickness plus two fillet radii. The radii R and R2 are plain
 * auto-properties whose values live in hidden backing fields, which [Serializable] persists too.
 * The web thickness property and the section-type and area overrides throw ApplicationException as
 * written.
 */
using System;
            
namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 对称槽钢截面
    /// </summary>
    [Serializable]
    [SectionType("对称槽钢")]
    public class SectionSymmetricU : SectionWeldU
    {
        #region 构造函数
        public SectionSymmetricU()
        {
            throw new ApplicationException();
        }
        #endregion
        #region 内部变量

        /// <summary>
        /// 腹板厚度。
        /// </summary>
        private double _s;
        #endregion
        #region 属性

        /// <summary>
        /// 圆角半径
        /// </summary>
        [SectionProperty(PropertyMode.Double, false, new[] { "圆角半径", "r", "r1" })]
        public double R { get; set; }
        /// <summary>
        /// 圆角半径2
        /// </summary>
        [SectionProperty(PropertyMode.Double, false, new[] { "圆角半径2", "r2" })]
        public double R2 { get; set; }
        /// <summary>
        /// 腹板厚度
        /// </summary>
        [SectionProperty("中间厚度", "tw", "s")]
        public double S
        {
            get { throw new ApplicationException(); }
            set { throw new ApplicationException(); }
        }

        /// <summary>
        /// 截面类型。
        /// </summary>
        public override XcSectionType SectionType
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
            // bpt defaults to 0, but an optional parameter's default is fixed at compile time from
            // the declaration the caller sees, so a call made through a SectionBase reference uses
            // SectionBase's default rather than this one.
            throw new ApplicationException();
        }
        #endregion
    }
}
