/*
 * Describes the thin-wall combined section labelled 薄壁组合7, which has the same seven private
 * doubles and the same property labels as groups 5 and 6: channel height, width and thickness, and
 * C-section height, width, lip length and thickness. Only the SectionType label on the class
 * differs from its siblings. The dimension properties, the height, width, specification and
 * section-type overrides, and the constructor all throw ApplicationException as written. Marked
 * [Serializable], so field-based serialization persists the seven private fields.
 */
using System;
            
namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 截面类型:薄壁组合7
    /// </summary>
    [Serializable]
    [SectionType("薄壁组合7")]
    public class SectionSteelThinWallGroup7 : SectionBase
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
            // The attribute gives this property the channel web-thickness label, while the summary
            // calls it channel thickness.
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
            // Lip length of the C-section, kept in _CL; the channel part has no matching lip
            // dimension.
            get { throw new ApplicationException(); }
            set { throw new ApplicationException(); }
        }
        /// <summary>
        /// C型钢厚
        /// </summary>
        [SectionProperty("C型钢腹板厚")]
        public double C_Thinkness 
        {
            get { throw new ApplicationException(); }
            set { throw new ApplicationException(); }
        }
        /// <summary>
        /// Height and Width are get-only overrides, so callers cannot assign the overall size; they
        /// can only set the seven component dimensions.
        /// </summary>
        public override double Height
        {
            get { throw new ApplicationException(); }
        }
        public override double Width
        {
            get { throw new ApplicationException(); }
        }
        /// <summary>
        /// Specification is a read-only string override, and no field here holds it, so it is not
        /// part of the serialized state.
        /// </summary>
        public override string Specification
        {
            get { throw new ApplicationException(); }
        }
        public override XcSectionType SectionType
        {
            get { throw new ApplicationException(); }
        }
        /// <summary>
        /// Instances restored by the standard binary formatter skip this constructor and take their
        /// seven fields from the stream.
        /// </summary>
        public SectionSteelThinWallGroup7()
        {
            throw new ApplicationException();
        }
    }
}
