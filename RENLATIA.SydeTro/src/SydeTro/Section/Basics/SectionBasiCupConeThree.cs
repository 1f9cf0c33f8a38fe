/*
 * Reuses the three-step cone footing base unchanged and only reports the cup footing's own section
 * type.
 */
using System;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 三阶锥形杯口独基
    /// </summary>
    [Serializable]
    [SectionType("三阶锥形杯口独基")]
    public class SectionBasiCupConeThree : SectionBasicConeThree
    {
        public override XcSectionType SectionType => XcSectionType.ConeThreeCupeSingleBasic;
    }
}
