/*
 * Double-circle pile section derived from SectionPile, holding a start length and separate left
 * and right circle radii. Each value is stored and returned as is, SectionPropertyAttribute
 * numbers them 2 to 4, and SectionType reports Pile.
 */
using System;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 双圆桩
    /// </summary>
    [Serializable]
    [SectionType("",99999)]
    public class SectionHalfPile:SectionPile
    {
        /// <summary>
        /// 左右长
        /// </summary>
        private Double _pLength;
        [SectionPropertyAttribute(2, "起始长度")]
        public Double PLength
        {
            get { return _pLength; }
            set 
            {   
                _pLength = value; 
            }
        }
       
        /// <summary>
        /// The left and right radii are independent, so equal values and different values are both
        /// accepted; nothing checks them against PLength.
        /// </summary>
        private Double _pLRadius;
        /// <summary>
        /// 左半径
        /// </summary>
        [SectionPropertyAttribute(3, "左圆半径")]
        public Double PLRadius
        {
            get { return _pLRadius; }
            set 
            {
                _pLRadius = value; 
            }
        }

        private Double _pRRadius;
        /// <summary>
        /// 右半径
        /// </summary>
        [SectionPropertyAttribute(4, "右圆半径")]
        public Double PRRadius
        {
            get { return _pRRadius; }
            set 
            {
                _pRRadius = value; 
            }
        }

        /// <summary>
        /// Always Pile, whatever the lengths and radii are.
        /// </summary>
        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.Pile;
            }
        }
    }
}
