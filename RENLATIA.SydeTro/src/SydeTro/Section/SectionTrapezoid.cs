/*
 * Describes a serializable trapezoid section labelled 梯形 by four doubles: the top width, the
 * height, and the base widths of the left and right triangles. Each dimension has a read-write
 * property with a SectionProperty label, and there are overrides for the section type and the
 * specification. As written, all of these and the constructor throw ApplicationException.
 */
using System;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 梯形截面
    /// </summary>
    [Serializable]
    [SectionType("梯形")]
    public class SectionTrapezoid : SectionBase
    {
        /// <summary>
        /// 左边三角形底宽
        /// </summary>
        private double _Twidth;
        
        /// <summary>
        /// 上宽
        /// </summary>
        private double _Bwidth;

        /// <summary>
        /// 右边三角形底宽
        /// </summary>
        private double _Fwidth;

        /// <summary>
        /// 高
        /// </summary>
        private double _Hwidth;

        /// <summary>
        /// 截面类型。
        /// </summary>
        public override XcSectionType SectionType
        {
            get { throw new ApplicationException(); }
        }

        public override string Specification
        {
            get { throw new ApplicationException(); }
        }
        /// <summary>
        /// 顶部宽度
        /// </summary>
        [SectionProperty("上宽")]
        public double Bwidth 
        {
            // The fields split the shape into a top width plus two side triangles, so the bottom
            // width has no field of its own. Width and Height are not overridden here and come
            // from SectionBase.
            get { throw new ApplicationException(); }
            set { throw new ApplicationException(); }
        }
        /// <summary>
        /// 高
        /// </summary>
        [SectionProperty("高")]
        public double Hwidth
        {
            get { throw new ApplicationException(); }
            set { throw new ApplicationException(); }
        }
        /// <summary>
        /// 左边三角形底宽
        /// </summary>
        [SectionProperty("左边三角形底宽")]
        public double Twidth 
        {
            get { throw new ApplicationException(); }
            set { throw new ApplicationException(); }
        }
        /// <summary>
        /// 右边三角形底宽
        /// </summary>
        [SectionProperty("右边三角形底宽")]
        public double Fwidth 
        {
            get { throw new ApplicationException(); }
            set { throw new ApplicationException(); }
        }
        public SectionTrapezoid()
        {
            throw new ApplicationException();
        }
    }
}
