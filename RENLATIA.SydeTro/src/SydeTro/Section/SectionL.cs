/*
 * An L section that takes all its geometry from SectionLBase and only reports the L type.
 */
using System;

namespace RENLATIA.SydeTro.Section
{
    [Serializable]
    [SectionType("L形", 5)]
    public class SectionL : SectionLBase
    {
        public override XcSectionType SectionType => XcSectionType.L;
    }
}
