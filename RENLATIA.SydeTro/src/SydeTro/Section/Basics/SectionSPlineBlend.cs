/*
 * Blended strip foundation: extends the trapezoid strip with left end height, right end height and
 * total height at orders 10 to 12. These continue after the trapezoid's orders 7 to 9 and the
 * base's orders 1 to 6. Its section type replaces the trapezoid's, and these end heights are
 * declared here rather than taken from SectionSPlineAbstractSteelBase.
 */
using System;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 混合型设参类型，参数包括：底面宽，左端高，右端高，（总高=沿左端线方向二点的距离，墙偏，参考墙宽，墙净距，第二墙）
    /// </summary>
    [SectionType("钢混条基")]
    [Serializable]
    public class SectionSPlineBlend : SectionSPlineTrapezoid
    {
        private double _dLeftHeight;
        /// <summary>
        /// 左端高
        /// </summary>
        [SectionProperty(10, "左端高")]
        public double DLeftHeight
        {
            get { return _dLeftHeight; }
            set { _dLeftHeight = value; }
        }
        private double _dRightHeight;
        /// <summary>
        /// 右端高
        /// </summary>
        [SectionProperty(11, "右端高")]
        public double DRightHeight
        {
            get { return _dRightHeight; }
            set { _dRightHeight = value; }
        }

        /// <summary>
        /// Independent of the inherited DHeight; nothing here keeps the two values in step.
        /// </summary>
        private double _dTotalHeight;
        /// <summary>
        /// 总高
        /// </summary>
        [SectionProperty(12, "总高")]
        public double DTotalHeight
        {
            get { return _dTotalHeight; }
            set { _dTotalHeight = value; }
        }

        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.WallFoundationStripBlend;
            }
        }
    }
}
