/*
 * Lying-beam foundation that adds the lying beam's width and height, numbered 9 and 10, on top of
 * SectionAbstractSteelStrip, and fixes SectionType to Foundation.
 */
using System;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 卧梁型基础
    /// </summary>
    [Serializable]
    [SectionType("",99999)]
    public class SectionLieBeamStripFoundation : SectionAbstractSteelStrip
    {        
        private Double _lieBeamWidth;/*卧梁宽*/
        private Double _lieBeamHeight;/*卧梁高*/
        /// <summary>
        /// Both lying-beam values are stored unchecked and default to 0, so zero or negative sizes
        /// are kept as given.
        /// </summary>
        [SectionPropertyAttribute(9, "卧梁宽")]
        public Double LlieBeamWidth
        {
            get { return _lieBeamWidth; }
            set 
            {
                _lieBeamWidth = value; 
            }
        }
        [SectionPropertyAttribute(10, "卧梁高")]
        public Double LieBeamHeight
        {
            get { return _lieBeamHeight; }
            set 
            {
                _lieBeamHeight = value; 
            }
        }

        /// <summary>
        /// Always Foundation, regardless of the lying-beam values.
        /// </summary>
        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.Foundation;
            }
        }
    }
}
