/*
 * Adds a height DHeight, listed to the section property system as item 2 under 高 or h, to the
 * circle section.
 */
using System;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 圆形托板 C3
    /// </summary>
    [Serializable]
    [SectionType("圆形托板")]
    public class SectionCirclePlate : SectionCircle
    {
        private double _dHeight;

        /// <summary>
        /// H 高
        /// </summary>
        [SectionProperty(2, "高", "h")]
        public double DHeight
        {
            get { return _dHeight; }
            set { _dHeight = value; }
        }

        /// <summary>
        /// Reports Circle, so code that switches on SectionType handles this plate as a circle.
        /// </summary>
        public override XcSectionType SectionType
        {
            get { return XcSectionType.Circle; }
        }
    }
}
