using System;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// Shares the regular polygon cap's edge length and Type020 section type unchanged.
    /// </summary>
    [SectionType("", 99999)]
    [Serializable]
    public class SectionRegularPentagonCap : SectionRegularPolygonCap
    {
    }
}
