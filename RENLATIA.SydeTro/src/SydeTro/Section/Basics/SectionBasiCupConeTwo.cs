/*
 * Reuses the two-step cone footing base unchanged and only reports the cup footing's own section
 * type.
 */
using System;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 二阶锥形杯口独基
    /// </summary>
    [Serializable]
    [SectionType("二阶锥形杯口独基")]
    public class SectionBasiCupConeTwo : SectionBasicConeTwo
    {
        public override XcSectionType SectionType => XcSectionType.ConeTwoCupeSingleBasic;
    }
}
