/*
 * Raft floor section: fixes the section type and reports an empty specification, adding no fields
 * to the floor base.
 */
using System;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 筏板
    /// </summary>
    [SectionType("", 99999)]
    [Serializable]
    public class SectionRaftFloor : SectionAbstractFloor
    {
        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.FoundationTap;
            }
        }

        /// <summary>
        /// 规格
        /// </summary>
        public override string Specification
        {
            get
            {
                // There are no parameters to format, so the specification is always empty.
                return "";
            }
        }
    }

}
