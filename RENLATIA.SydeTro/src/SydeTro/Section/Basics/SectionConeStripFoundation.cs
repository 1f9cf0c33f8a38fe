/*
 * Describes a single-step strip foundation by adding three numeric dimensions to the
 * strip-foundation base: a starting height, a footing width for use without a mortar joint and a
 * footing width for use with one. Each property stores and returns its own field.
 * SectionPropertyAttribute numbers these properties 7 to 9. SectionType is fixed to Foundation.
 */
using System;
using Autodesk.Revit.DB;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 单阶梯式条形基础
    /// </summary>
    [Serializable]
    [SectionType("", 99999)]
    public class SectionConeStripFoundation:SectionStripFoundation
    {        
        /// <summary>
        /// The setter stores any value as given, including zero or a negative number, and the field
        /// defaults to 0.
        /// </summary>
        private Double _bottomPickHeight;/*起步高*/
        /// <summary>
        /// 起步高
        /// </summary>
        [SectionPropertyAttribute(7, "底面挑出高度")]
        public Double BottomPickHeight
        {
            get { return _bottomPickHeight; }
            set 
            {  
                _bottomPickHeight = value; 
            }
        }
        /// <summary>
        /// This width and the with-mortar width are independent; nothing checks one against the
        /// other.
        /// </summary>
        private Double _noMortarSeamWidth;/*无砂浆缝时放脚宽*/
        /// <summary>
        /// 无砂浆缝时放脚宽
        /// </summary>
        [SectionPropertyAttribute(8, "无砂浆缝时放脚宽")]
        public Double NoMortarSeamWidth
        {
            get { return _noMortarSeamWidth; }
            set
            {   
                _noMortarSeamWidth = value; 
            }
        }

        private Double _hasMortarSeamWidth;/*有砂浆缝时放脚宽*/
        /// <summary>
        /// 有砂浆缝时放脚宽
        /// </summary>
        [SectionPropertyAttribute(9, "有砂浆缝时放脚宽")]
        public Double HasMortarSeamWidth
        {
            get { return _hasMortarSeamWidth; }
            set
            {  
                _hasMortarSeamWidth = value; 
            }
        }        

        /// <summary>
        /// 构造函数
        /// </summary>
        public SectionConeStripFoundation()
            : base()
        {
        }

        /// <summary>
        /// Always Foundation, whatever the dimensions are.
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
