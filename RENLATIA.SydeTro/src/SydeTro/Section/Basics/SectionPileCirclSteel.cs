/*
 * Steel circular pile that keeps the diameter, Height and Width of SectionPileCircl and only
 * changes SectionType to PileSteel.
 */
using System;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 圆钢管桩
    /// </summary>
    [Serializable]
    [SectionType("钢圆桩基")]
    public class SectionPileCirclSteel:SectionPileCircl
    {

        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.PileSteel;
            }
        }
    }
}
