/*
 * Lie-beam strip foundation: inherits the six strip parameters and the two end heights, then adds
 * the lie beam's width and height at orders 9 and 10, with a fixed section type.
 */
using System;

namespace RENLATIA.SydeTro.Section.Basics
{
    [SectionType("卧梁条基")]
    [Serializable]
    public class SectionSPlineLieBeam : SectionSPlineAbstractSteelBase
    {
        #region 字段及属性
        private double _lieBeamWidth;
        /// <summary>
        /// 卧梁宽
        /// </summary>
        [SectionProperty(9, "卧梁宽")]
        public double LlieBeamWidth
        {
            get { return _lieBeamWidth; }
            set { _lieBeamWidth = value; }
        }
        /// <summary>
        /// Order 10 places it directly after the lie beam width in the parameter list.
        /// </summary>
        private double _lieBeamHeight;
        /// <summary>
        /// 卧梁高
        /// </summary>
        [SectionProperty(10, "卧梁高")]
        public double LieBeamHeight
        {
            get { return _lieBeamHeight; }
            set { _lieBeamHeight = value; }
        }
        #endregion

        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.WallFoundationStripAt;
            }
        }
    }
}
