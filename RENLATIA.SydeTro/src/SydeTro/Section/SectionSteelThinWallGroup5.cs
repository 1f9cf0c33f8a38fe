/*
 * Describes a serializable thin-wall combined section made of a channel and a lipped C-section,
 * kept as seven private doubles: the channel's height, width and thickness, and the C-section's
 * height, width, lip length and thickness. Each dimension has a read-write property with a
 * SectionProperty label, and the class carries the SectionType label 薄壁组合5. As written, every
 * accessor, every override and the constructor throw ApplicationException. Because the class is
 * [Serializable], a field-based formatter stores the seven private fields, not the properties.
 */
using System;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 截面类型:薄壁组合5
    /// </summary>
    [Serializable]
    [SectionType("薄壁组合5")]
    public class SectionSteelThinWallGroup5 : SectionBase
    {
        /// <summary>
        /// 槽钢高
        /// </summary>
        private double _UH;
        /// <summary>
        /// 槽钢宽
        /// </summary>
        private double _UW;
        /// <summary>
        /// 槽钢厚
        /// </summary>
        private double _UT;

        /// <summary>
        /// C型钢高
        /// </summary>
        private double _CH;
        /// <summary>
        /// C型钢宽
        /// </summary>
        private double _CW;
        /// <summary>
        /// C型钢卷边长
        /// </summary>
        private double _CL;
        /// <summary>
        /// C型钢厚
        /// </summary>
        private double _CT;

        /// <summary>
        /// 槽钢高
        /// </summary>
        [SectionProperty("槽钢高")]
        public double U_Height
        {
            get { throw new ApplicationException(); }
            set { throw new ApplicationException(); }
        }
        /// <summary>
        /// 槽钢宽
        /// </summary>
        [SectionProperty("槽钢宽")]
        public double U_Width
        {
            get { throw new ApplicationException(); }
            set { throw new ApplicationException(); }
        }
        /// <summary>
        /// 槽钢厚
        /// </summary>
        [SectionProperty("槽钢腹板厚")]
        public double U_Thinkness
        {
            // The attribute label on this property reads as channel web thickness, while the
            // summary above says channel thickness; the attribute text is what gets attached to
            // the property as metadata.
            get { throw new ApplicationException(); }
            set { throw new ApplicationException(); }
        }
        /// <summary>
        /// C型钢高
        /// </summary>
        [SectionProperty("C型钢高")]
        public double C_Height
        {
            get { throw new ApplicationException(); }
            set { throw new ApplicationException(); }
        }
        /// <summary>
        /// C型钢宽
        /// </summary>
        [SectionProperty("C型钢宽")]
        public double C_Width
        {
            get { throw new ApplicationException(); }
            set { throw new ApplicationException(); }
        }
        /// <summary>
        /// C型钢卷边长
        /// </summary>
        [SectionProperty("C型钢卷边长")]
        public double C_Length
        {
            get { throw new ApplicationException(); }
            set { throw new ApplicationException(); }
        }
        /// <summary>
        /// C型钢厚
        /// </summary>
        [SectionProperty("C型钢腹板厚")]
        public double C_Thinkness
        {
            // As with U_Thinkness, the attribute label here names the C-section web thickness
            // rather than the summary's plain thickness.
            get { throw new ApplicationException(); }
            set { throw new ApplicationException(); }
        }
        /// <summary>
        /// Height and Width are read-only overrides with no field of their own, so the overall size
        /// is not stored apart from the seven dimensions.
        /// </summary>
        public override double Height
        {
            get { throw new ApplicationException(); }
        }
        public override double Width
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
        /// <summary>
        /// Binary deserialization through the standard formatter does not run instance
        /// constructors, so a restored object gets its seven fields from the stream rather than
        /// from here.
        /// </summary>
        public SectionSteelThinWallGroup5()
        {
            throw new ApplicationException();
        }
    }
}
