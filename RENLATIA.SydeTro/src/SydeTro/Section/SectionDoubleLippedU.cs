/*
 * Inherits every size from the lipped channel and changes only the reported section type.
 */
using System;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 双内卷边槽钢
    /// </summary>
    [Serializable]
    [SectionType("双内卷边槽钢")]
    public class SectionDoubleLippedU : SectionLippedU
    {
        public override XcSectionType SectionType => XcSectionType.双内卷边槽钢;
    }
}
