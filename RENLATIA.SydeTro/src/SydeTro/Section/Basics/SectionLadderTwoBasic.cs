/*
 * Two-step foundation that adds X and Y offsets and the second step's length, width and thickness
 * to the first-step class. The offsets take numbers 5 and 6 and the second step takes 7 to 9,
 * ahead of the three-step class's 10 to 12. Every property is a plain store with no validation.
 */
using System;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 二阶梯式基础形式
    /// </summary>
    [Serializable]
    [SectionType("",99999)]
    public class SectionLadderTwoBasic:SectionLadderBasic
    {
        private Double _cDeep;
        private Double _middleLength;
        private Double _middleWidth;
        private Double _middleThick;
        /// <summary>
        /// The offsets are stored as given, including zero or negative values, with no link to the
        /// step sizes.
        /// </summary>
        private Double _xOffset;
        private Double _yOffset;
        [SectionPropertyAttribute(5, "X偏移")]
        public Double XOffset
        {
            get { return _xOffset; }
            set 
            {
                _xOffset = value; 
            }
        }
        [SectionPropertyAttribute(6, "Y偏移")]
        public Double YOffset
        {
            get { return _yOffset; }
            set 
            {
                _yOffset = value; 
            }
        }
        [SectionPropertyAttribute(7, "二级长")]
        public Double MiddleLength
        {
            get { return _middleLength; }
            set 
            {
                _middleLength = value; 
            }
        }
        [SectionPropertyAttribute(8, "二级宽")]
        public Double MiddleWidth
        {
            get { return _middleWidth; }
            set 
            {
                _middleWidth = value; 
            }
        }
        [SectionPropertyAttribute(9, "二级厚")]
        public Double MiddleThick
        {
            get { return _middleThick; }
            set 
            {
                _middleThick = value; 
            }
        }
        
        /// <summary>
        /// Passes through SectionLadderBasic's result, Foundation; subclasses that override it,
        /// such as the three-step class, replace this value.
        /// </summary>
        public override XcSectionType SectionType
        {
            get { return base.SectionType; }
        }
    }
}
