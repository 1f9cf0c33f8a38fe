/*
 * Four-step foundation that inherits every SectionFourBasicLength dimension unchanged, including
 * both beam offsets, and only restates SectionType as Foundation.
 */
using System;
using Autodesk.Revit.DB;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 四阶梯式基础形式
    /// </summary>
    [Serializable]
    [SectionType("",99999)]
    public class SectionFourBasicWidth : SectionFourBasicLength
    {        

        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.Foundation;
            }
        }        
    }
}
