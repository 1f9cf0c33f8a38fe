/*
 * Extends the rectangular plate section with a lower width and lower length for a pyramid-shaped
 * column cap. These are listed as section properties 3 and 4 with the short names bw and bl.
 */
using System;

namespace RENLATIA.SydeTro.Section
{
    [Serializable]
    [SectionType("方锥柱帽")]
    public class SectionRectColumnCap : SectionRectPlate
    {
        private double _dWidth2, _dLength2;
        /// <summary>
        /// 下宽
        /// </summary>
        [SectionPropertyAttribute(3, "下宽", "bw")]
        public double RWidth2 { get; set; }
        /// <summary>
        /// 下长
        /// </summary>
        [SectionPropertyAttribute(4, "下长", "bl")]
        public double RLength2 { get; set; }
        public override XcSectionType SectionType => XcSectionType.RectColumnCap;
    }
}
