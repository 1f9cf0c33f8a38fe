using System;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 双槽
    /// </summary>
    [Serializable]
    [SectionType("双槽", 12)]
    public class SectionDoubleChannel : SectionDoubleChannelBase
    {
    }
}
