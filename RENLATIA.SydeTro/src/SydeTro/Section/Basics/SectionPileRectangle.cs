/*
 * Rectangular pile section with a side length and a width, numbered 2 and 3 by
 * SectionPropertyAttribute. Height returns the length and Width returns the width, so PLength 400
 * and PWidth 300 give Height 400 and Width 300. SectionType is Pile.
 */
using System;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 矩形桩基
    /// </summary>
    [Serializable]
    [SectionType("矩形桩基")]
    public class SectionPileRectangle:SectionPileBase
    {
        private Double _pLength;
        /// <summary>
        /// 长
        /// </summary>
        [SectionPropertyAttribute(2, "桩边长")]
        public Double PLength
        {
            get { return _pLength; }
            set 
            { 
                _pLength = value; 
            }
        }
        /// <summary>
        /// 宽
        /// </summary>
        private Double _pWidth;
        [SectionPropertyAttribute(3, "桩宽")]
        public Double PWidth
        {
            get { return _pWidth; }
            set 
            { 
                _pWidth = value; 
            }
        }
        /// <summary>
        /// Read-only here; change PLength to change Height.
        /// </summary>
        public override double Height
        {
            get
            {
                return _pLength;
            }            
        }

        /// <summary>
        /// Read-only here; it follows PWidth.
        /// </summary>
        public override double Width
        {
            get
            {
                return _pWidth;
            }          
        }

        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.Pile;
            }
        }
    }
}
