/*
 * Two-step foundation that reuses all SectionLadderTwoBasic dimensions unchanged and only
 * overrides SectionType to return Foundation.
 */
using System;
using Autodesk.Revit.DB;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 二阶梯式基础形式
    /// </summary>
    [Serializable]
    [SectionType("", 99999)]
    public class SectionConeTwoBasic : SectionLadderTwoBasic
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
