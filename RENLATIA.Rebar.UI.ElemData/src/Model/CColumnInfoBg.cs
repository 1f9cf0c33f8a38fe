using System.Collections.Generic;
using RENLATIA.Common.Model;

namespace RENLATIA.Rebar.UI.ElemData.Model
{
    /// <summary>
    ///     柱钢筋分组（按层与直径），XcContext 中的 CColumnInfoBg 表
    /// </summary>
    public class CColumnInfoBg : XcUIBaseElem
    {
        /// <summary>
        ///     分组内全部箍筋记录
        /// </summary>
        public List<XcStirrupInfo> AllStirrupInfos { get; set; } = new List<XcStirrupInfo>();

        /// <summary>
        ///     分组内全部纵筋记录
        /// </summary>
        public List<XcLongBarInfo> AllLongBarInfos { get; set; } = new List<XcLongBarInfo>();
    }
}
