/*
 * Circular pile section with a single diameter, numbered 2 by SectionPropertyAttribute. Height and
 * Width both return that diameter, so the section reports a square bounding size. SectionType is
 * Pile.
 */
using System;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 圆形桩基
    /// </summary>
    [Serializable]
    [SectionType("圆形桩基")]
    public class SectionPileCircl:SectionPileBase
    {
        private Double _pDiameter;
        /// <summary>
        /// 直径
        /// </summary>
        [SectionPropertyAttribute(2, "直径")]
        public Double PDiameter
        {
            get { return _pDiameter; }
            set 
            { 
                _pDiameter = value; 
            }
        }

        /// <summary>
        /// For a diameter of 600, both Height and Width return 600; there is no setter here, so the
        /// size changes only through PDiameter.
        /// </summary>
        public override double Height
        {
            get
            {
                return _pDiameter;
            }            
        }

        public override double Width
        {
            get
            {
                return _pDiameter;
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
