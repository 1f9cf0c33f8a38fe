/*
 * Defines the whole-room opening section, an area section whose Specification is always the fixed
 * label 全房间洞.
 */
using System;
using RENLATIA.SydeTro.Framework;

namespace RENLATIA.SydeTro.Section
{
    [Serializable]
    [SectionType("全房间洞")]
    public class SectionAreaHoleFloor : SectionAbstractFloor
    {
        public override XcSectionType SectionType => XcSectionType.Area;

        public override string Specification => "全房间洞";

        public SectionAreaHoleFloor() { }
    }
}
