/*
 * Three-step foundation that adds a third step's length, width and thickness to the two-step
 * class. These are numbered 10 to 12, after the two-step numbers 5 to 9 and the first-step numbers
 * 2 to 4. The values are stored without checks, and nothing requires the third step to be smaller
 * than the second. SectionType is set to Foundation directly rather than through the base.
 */
using System;
using Autodesk.Revit.DB;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 三阶梯式基础形式
    /// </summary>
    [Serializable]
    [SectionType("",99999)]
    public class SectionLadderThreeBasic:SectionLadderTwoBasic
    {        
        private Double _topLength;
        private Double _topWidth;
        private Double _topThick;
        [SectionPropertyAttribute(10, "三级长")]
        public Double TopLength
        {
            get { return _topLength; }
            set 
            {
                _topLength = value; 
            }
        }
        [SectionPropertyAttribute(11, "三级宽")]
        public Double TopWidth
        {
            get { return _topWidth; }
            set 
            {    
                _topWidth = value; 
            }
        }
        [SectionPropertyAttribute(12, "三级厚")]
        public Double TopThick
        {
            get { return _topThick; }
            set
            {   
                _topThick = value; 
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
