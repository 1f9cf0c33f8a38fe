/*
 * Reuses the cone footing base unchanged and only reports the one-step cup footing's section type.
 */
using System;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 一阶锥形杯口独基
    /// </summary>
    [Serializable]
    [SectionType("一阶锥形杯口独基")]
    public class SectionBasiCupCone : SectionBasicCone
    {
        public override XcSectionType SectionType => XcSectionType.ConeCupeSingleBasic;
    }
}
