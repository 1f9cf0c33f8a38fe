/*
 * Defines the floor-slab section: an area section whose Specification is the fixed label 楼板,
 * created with no dimensions of its own.
 */
using System;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 楼板
    /// </summary>
    [Serializable]
    [SectionType("板")]
    public class SectionAreaFloor : SectionAbstractFloor
    {
        public override XcSectionType SectionType => XcSectionType.Area;

        public override string Specification => "楼板";

        /// <summary>
        /// 楼板
        /// </summary>
        public SectionAreaFloor() { }
    }
}
