/*
 * Serializable data with no checks; zero or negative values are kept.
 */
using System;

namespace RENLATIA.SydeTro.Rebar.Outline
{
    /// <summary>
    /// 箍筋的一个间距段：间距(mm)与该段的箍筋道数
    /// </summary>
    [Serializable]
    public class OHoopSpace
    {
        public int Space { get; set; }

        public int Count { get; set; }
    }
}
