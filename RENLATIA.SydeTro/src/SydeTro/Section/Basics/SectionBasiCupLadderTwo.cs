/*
 * Reuses the two-step stepped footing base unchanged and only reports the cup footing's own
 * section type.
 */
using System;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 二阶阶形杯口独基
    /// </summary>
    [Serializable]
    [SectionType("二阶阶形杯口独基")]
    public class SectionBasiCupLadderTwo : SectionLadderTwoBasic
    {
        public override XcSectionType SectionType => XcSectionType.LadderTwoCupeSingleBasic;
    }
}
