/*
 * Reuses the three-step stepped footing base unchanged and only reports the cup footing's own
 * section type.
 */
using System;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 三阶阶形杯口独基
    /// </summary>
    [Serializable]
    [SectionType("三阶阶形杯口独基")]
    public class SectionBasiCupLadderThree : SectionLadderThreeBasic
    {
        public override XcSectionType SectionType => XcSectionType.LadderThreeCupeSingleBasic;
    }
}
