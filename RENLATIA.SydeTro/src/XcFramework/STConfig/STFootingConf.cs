using System;

namespace RENLATIA.XcFramework.STConfig
{
    /// <summary>
    /// Foundation settings of the configuration tree (Root.ST.Footing); it holds no settings yet.
    /// </summary>
    [Serializable]
    public class STFootingConf
    {
    }
}
