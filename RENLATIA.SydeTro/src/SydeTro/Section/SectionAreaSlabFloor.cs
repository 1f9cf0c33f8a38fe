/*
 * Defines the cantilever-slab section, an area section whose Specification is the fixed label 悬挑板
 * rather than any size-based text.
 */
using System;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 悬挑板
    /// </summary>
    [Serializable]
    [SectionType("悬挑板")]
    public class SectionAreaSlabFloor : SectionAbstractFloor
    {
        public override XcSectionType SectionType => XcSectionType.Area;

        public override string Specification => "悬挑板";

        /// <summary>
        /// 悬挑板
        /// </summary>
        public SectionAreaSlabFloor() { }
    }
}
