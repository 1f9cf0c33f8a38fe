/*
 * Describes a serializable welded L section labelled 焊接L形 by three doubles: side height, bottom
 * width and thickness, each behind a labelled read-write property. The class overrides width,
 * height, specification, section type and area from SectionBase. As written, every accessor,
 * method and the constructor throw ApplicationException.
 */
using System;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 角铁截面
    /// </summary>
    [Serializable]
    [SectionType("焊接L形")]
    public class SectionWeldL : SectionBase
    {
        /// <summary>
        /// 侧高
        /// </summary>
        private double _h;
        /// <summary>
        /// 底宽
        /// </summary>
        private double _w;
        /// <summary>
        /// 厚度
        /// </summary>
        private double _tw;

        /// <summary>
        /// 侧高
        /// </summary>
        [SectionProperty("侧高", "高度", "h")]
        public double H
        {
            get { throw new ApplicationException(); }
            set { throw new ApplicationException(); }
        }

        /// <summary>
        /// 底宽
        /// </summary>
        [SectionProperty("底宽", "宽度", "b")]
        public double B
        {
            get { throw new ApplicationException(); }
            set { throw new ApplicationException(); }
        }

        /// <summary>
        /// 厚度
        /// </summary>
        [SectionProperty("厚度", "t", "t1")]
        public double T
        {
            // Only one thickness is stored for the whole angle, in _tw, and the attribute gives it
            // the labels 厚度, t and t1.
            get { throw new ApplicationException(); }
            set { throw new ApplicationException(); }
        }
        /// <summary>
        /// 宽度
        /// </summary>
        public override double Width
        {
            // Width and Height are read-only overrides; the settable dimensions are B and H, kept
            // in _w and _h.
            get { throw new ApplicationException(); }
        }
        /// <summary>
        /// 高度
        /// </summary>
        public override double Height
        {
            get { throw new ApplicationException(); }
        }
        public override string Specification
        {
            get { throw new ApplicationException(); }
        }
        public override XcSectionType SectionType
        {
            get { throw new ApplicationException(); }
        }

        public override double GetArea(int bpt = 0)
        {
            throw new ApplicationException();
        }

        public SectionWeldL()
        {
            throw new ApplicationException();
        }
    }
}
