/*
 * Cone-shaped strip foundation built directly on SectionSPlineBase. At orders 7 to 9 it adds the
 * bottom projection height and two footing widths, one for the case without mortar joints and one
 * for the case with them. It reports its own section type.
 */
using System;

namespace RENLATIA.SydeTro.Section.Basics
{
    [SectionType("锥形条基")]
    [Serializable]
    public class SectionSPlineCone : SectionSPlineBase
    {
        private double _bottomPickHeight;
        /// <summary>
        /// 底面挑出高度
        /// </summary>
        [SectionProperty(7, "底面挑出高度")]
        public double BottomPickHeight
        {
            get { return _bottomPickHeight; }
            set { _bottomPickHeight = value; }
        }
        /// <summary>
        /// The same label as in SectionSPlineT, but ordered 8 here versus 9 there, where the end
        /// heights take orders 7 and 8.
        /// </summary>
        private double _noMortarSeamWidth;
        /// <summary>
        /// 无砂浆缝放脚宽。
        /// </summary>
        [SectionProperty(8, "无砂浆缝时放脚宽")]
        public double NoMortarSeamWidth
        {
            get { return _noMortarSeamWidth; }
            set { _noMortarSeamWidth = value; }
        }
        private double _hasMortarSeamWidth;
        /// <summary>
        /// 有砂浆缝宽放脚宽。
        /// </summary>
        [SectionProperty(9, "有砂浆缝时放脚宽")]
        public double HasMortarSeamWidth
        {
            get { return _hasMortarSeamWidth; }
            set { _hasMortarSeamWidth = value; }
        }

        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.WallFoundationStripCone;
            }
        }
    }
}
