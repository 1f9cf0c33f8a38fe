/*
 * T-shaped strip foundation: on top of the shared strip parameters and the end heights from
 * SectionSPlineAbstractSteelBase, it adds footing widths for the without-mortar-joint and
 * with-mortar-joint cases at orders 9 and 10.
 */
using System;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// T型条基
    /// </summary>
    [SectionType("T形条基")]
    [Serializable]
    public class SectionSPlineT : SectionSPlineAbstractSteelBase
    {
        private double _noMortarSeamWidth;
        /// <summary>
        /// 无砂浆缝放脚宽。
        /// </summary>
        [SectionProperty(9, "无砂浆缝时放脚宽")]
        public double NoMortarSeamWidth
        {
            get { return _noMortarSeamWidth; }
            set { _noMortarSeamWidth = value; }
        }
        private double _hasMortarSeamWidth;
        /// <summary>
        /// 有砂浆缝宽放脚宽。
        /// </summary>
        [SectionProperty(10, "有砂浆缝时放脚宽")]
        public double HasMortarSeamWidth
        {
            get { return _hasMortarSeamWidth; }
            set { _hasMortarSeamWidth = value; }
        }

        /// <summary>
        /// Distinguishes this strip from the cone strip, which declares the same two footing
        /// widths.
        /// </summary>
        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.WallFoundationStripT;
            }
        }
    }
}
