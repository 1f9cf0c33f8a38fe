using System;
using System.Collections.Generic;
using RENLATIA.SydeTro.Framework;

namespace RENLATIA.SydeTro.Rebar.Outline
{
    /// <summary>
    /// 已算出的配筋方案的缓存：每个方案为其钢筋文字
    /// </summary>
    [Serializable]
    public class RebarPlan_OL : SynchronizeObject
    {
        /// <summary>
        /// 各配筋方案的钢筋文字
        /// </summary>
        public List<string> Plans { get; set; } = new List<string>();
    }
}
