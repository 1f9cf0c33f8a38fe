using System;
using RENLATIA.SydeTro.Framework;

namespace RENLATIA.SydeTro.Rebar.Outline
{
    /// <summary>
    /// 已算出的配筋方案的缓存
    /// </summary>
    [Serializable]
    public class RebarPlan_OL : SynchronizeObject
    {
    }
}
