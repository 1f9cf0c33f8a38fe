/*
 * Four-step foundation variant that extends SectionTwoBasicLength with a second beam's width and
 * height and with centre offsets for the first and second beams. SectionPropertyAttribute numbers
 * the four properties 9 to 12. They are plain stores, with no validation and no cross-checks
 * between them. SectionType is fixed to Foundation.
 */
using System;
using Autodesk.Revit.DB;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 四阶梯式基础形式
    /// </summary>
    [Serializable]
    [SectionType("",99999)]
    public class SectionFourBasicLength : SectionTwoBasicLength
    {
        private Double _secondBeamWidth;/*第二梁宽度*/
        private Double _secondBeamHeight;/*第二梁高度*/
        /// <summary>
        /// Offsets are kept exactly as set, including zero and negative values; nothing ties them
        /// to the beam widths.
        /// </summary>
        private Double _firstOffset;/*第一梁的偏心距*/
        private Double _secondOffset;/*第二梁的偏心距*/
        [SectionPropertyAttribute(9, "第二梁宽")]
        public Double SecondBeamWidth
        {
            get { return _secondBeamWidth; }
            set 
            {
                _secondBeamWidth = value; 
            }
        }
        [SectionPropertyAttribute(10, "第二梁高")]
        public Double SecondBeamHeight
        {
            get { return _secondBeamHeight; }
            set
            {   
                _secondBeamHeight = value; 
            }
        }
        [SectionPropertyAttribute(11, "第一梁心偏移")]
        public Double FirstOffset
        {
            get { return _firstOffset; }
            set 
            {
                _firstOffset = value; 
            }
        }
        [SectionPropertyAttribute(12, "第二梁心偏移")]
        public Double SecondOffset
        {
            get { return _secondOffset; }
            set 
            {   
                _secondOffset = value; 
            }
        }

        /// <summary>
        /// Always Foundation, independent of the beam values.
        /// </summary>
        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.Foundation;
            }
        }
    }
}
