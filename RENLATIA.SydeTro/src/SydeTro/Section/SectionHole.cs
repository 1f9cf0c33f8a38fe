/*
 * Abstract base for hole sections in the hole category, adding only the IsWeakHole flag.
 */
using System;
using RENLATIA.SydeTro;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    [CategoryAt(Category.Hole)]
    [Serializable]
    public abstract class SectionHole : SectionBase
    {
        /// <summary>
        /// 是否弱洞
        /// </summary>
        public bool IsWeakHole { get; set; }
    }
}
