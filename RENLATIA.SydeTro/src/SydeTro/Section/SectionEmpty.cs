/*
 * A section with no sizes of its own that only reports the empty section type.
 */
using System;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 空截面
    /// </summary>
    [Serializable]
    [SectionType("空截面")]
    public class SectionEmpty : SectionBase
    {
        public override XcSectionType SectionType => XcSectionType.Empty;
    }
}
