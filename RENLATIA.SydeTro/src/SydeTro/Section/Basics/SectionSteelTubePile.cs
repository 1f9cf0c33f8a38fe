/*
 * Steel tube pile: inherits the tube pile's parameters and overrides only the section type.
 */
using System;

namespace RENLATIA.SydeTro.Section.Basics
{
    [SectionType("", 99999)]
    [Serializable]
    public class SectionSteelTubePile : SectionTubePile
    {
        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.Type018;
            }
        }
    }
}
