/*
 * Reuses the stepped footing base unchanged and only reports the one-step cup footing's own
 * section type.
 */
using System;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 一阶阶形杯口独基
    /// </summary>
    [Serializable]
    [SectionType("一阶阶形杯口独基")]
    public class SectionBasiCupLadder : SectionLadderBasic
    {
        public override XcSectionType SectionType => XcSectionType.LadderCupeSingleBasic;
    }
}
