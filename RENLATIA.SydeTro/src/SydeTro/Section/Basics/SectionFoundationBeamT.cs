/*
 * T-shaped foundation beam built on the rectangular foundation beam, adding four flange values:
 * width, root height, end height and eccentric offset. Each is a pass-through property over its
 * own field. SectionPropertyAttribute numbers them 3 to 6. SectionType stays BeamFoundation, the
 * same value the rectangular parent returns, so code that checks the type treats both beams alike.
 */
using System;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// T形地基梁截面形式
    /// </summary>
    [Serializable]
    [SectionType("T形地基梁")]
    public class SectionFoundationBeamT : SectionFoundationBeamRect
    {        
        /// <summary>
        /// The flange fields default to 0 and are stored without validation, so a root height
        /// smaller than the end height is accepted as given.
        /// </summary>
        private Double _flangeWidth;/*翼缘宽*/
        private Double _flangeHeight;/*翼缘根部高*/
        private Double _flangeSideHeight;/*翼缘端高*/
        /// <summary>
        /// The offset keeps whatever sign it is given; a negative value is stored unchanged.
        /// </summary>
        private Double _flangeOffset;/*翼缘偏心*/
        /// <summary>
        /// 翼缘宽
        /// </summary>
        [SectionPropertyAttribute(3, "翼缘宽")]
        public Double FlangeWidth
        {
            get { return _flangeWidth; }
            set
            {   
                _flangeWidth = value; 
            }
        }
        /// <summary>
        /// 翼缘根部高
        /// </summary>
        [SectionPropertyAttribute(4, "翼缘根部高")]
        public Double FlangeHeight
        {
            get { return _flangeHeight; }
            set
            {   
                _flangeHeight = value; 
            }
        }
        /// <summary>
        /// 翼缘端高
        /// </summary>
        [SectionPropertyAttribute(5, "翼缘端高")]
        public Double FlangeSideHeight
        {
            get { return _flangeSideHeight; }
            set
            {   
                _flangeSideHeight = value; 
            }
        }
        /// <summary>
        /// 翼缘偏心
        /// </summary>
        [SectionPropertyAttribute(6, "翼缘偏心")]
        public Double FlangeOffset
        {
            get { return _flangeOffset; }
            set
            {   
                _flangeOffset = value; 
            }
        }

        /// <summary>
        /// Restates the parent's BeamFoundation result, so the T-beam and the rectangular beam
        /// report the same type.
        /// </summary>
        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.BeamFoundation;
            }
        }
    }
}
