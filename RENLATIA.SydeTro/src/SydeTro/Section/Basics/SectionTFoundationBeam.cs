/*
 * T-shaped foundation beam: extends the rectangular foundation beam with flange width, flange root
 * height, flange end height and flange eccentricity at orders 3 to 6, and replaces the rectangular
 * beam's section type. Because it derives from SectionRectFoundationBeam, it also inherits that
 * class's rectangle parameters.
 */
using System;

namespace RENLATIA.SydeTro.Section.Basics
{
    [SectionType("", 99999)]
    [Serializable]
    public class SectionTFoundationBeam : SectionRectFoundationBeam
    {
        private double _flangeWidth;
        /// <summary>
        /// 翼缘基础梁--翼缘宽
        /// </summary>
        [SectionProperty(3, "翼缘宽")]
        public double FlangeWidth
        {
            get { return _flangeWidth; }
            set { _flangeWidth = value; }
        }


        private double _flangeHeight;
        /// <summary>
        /// 翼缘基础梁--翼缘根部高
        /// </summary>
        [SectionProperty(4, "翼缘根部高")]
        public double FlangeHeight
        {
            get { return _flangeHeight; }
            set { _flangeHeight = value; }
        }


        /// <summary>
        /// Kept separate from FlangeHeight; nothing here ties the end height to the root height.
        /// </summary>
        private double _flangeSideHeight;
        /// <summary>
        /// 翼缘基础梁--翼缘端高
        /// </summary>
        [SectionProperty(5, "翼缘端高")]
        public double FlangeSideHeight
        {
            get { return _flangeSideHeight; }
            set { _flangeSideHeight = value; }
        }


        /// <summary>
        /// Eccentricity is stored as a raw double; this class defines no sign convention for it.
        /// </summary>
        private double _flangeOffset;
        /// <summary>
        /// 翼缘基础梁--翼缘偏心
        /// </summary>
        [SectionProperty(6, "翼缘偏心")]
        public double FlangeOffset
        {
            get { return _flangeOffset; }
            set { _flangeOffset = value; }
        }

        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.FoundationBeamRectT;
            }
        }
    }
}
