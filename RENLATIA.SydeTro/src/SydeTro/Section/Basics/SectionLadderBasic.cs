/*
 * Base of the stepped foundation hierarchy: it holds the first step's length, width and thickness,
 * numbered 2 to 4 by SectionPropertyAttribute. The two-step and three-step classes add further
 * steps with higher numbers on top of it. All three values are plain stores without validation and
 * default to 0. The class is tagged with the Base category and reports SectionType Foundation,
 * which SectionLadderTwoBasic passes on through base.SectionType.
 */
using System;
using Autodesk.Revit.DB;

namespace RENLATIA.SydeTro.Section.Basics
{
    [Serializable]
    [SectionType("",99999)]
    [CategoryAt(Category.Base)]
    public class SectionLadderBasic:SectionBase
    {
        private Double _bottomLength;
        private Double _bottomWidth;
        private Double _bottomThick;        
        
        /// <summary>
        /// 基础长
        /// </summary>
        [SectionPropertyAttribute(2, "一级长")]
        public Double BottomLength
        {
            get { return _bottomLength; }
            set 
            {
                _bottomLength = value; 
            }
        }
        /// <summary>
        /// 宽
        /// </summary>
        [SectionPropertyAttribute(3, "一级宽")]
        public Double BottomWidth
        {
            get { return _bottomWidth; }
            set 
            {
                _bottomWidth = value; 
                }
        }
        /// <summary>
        /// 高
        /// </summary>
        [SectionPropertyAttribute(4, "一级厚")]
        public Double BottomThick
        {
            get { return _bottomThick; }
            set 
            {
                _bottomThick = value; 
                }
        }

        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.Foundation;
            }
        }
    }
}
