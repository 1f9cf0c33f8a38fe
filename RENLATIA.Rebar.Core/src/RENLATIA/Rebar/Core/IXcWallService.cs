using System.Collections.Generic;
using RENLATIA.Common.Revit.Model.Rebar;

namespace RENLATIA.Rebar.Core
{
    /// <summary>
    /// 墙钢筋服务
    /// </summary>
    public interface IXcWallService
    {
        /// <summary>
        /// 墙的钢筋数据
        /// </summary>
        List<XcBaseRebarData> GetRebarDatas();
    }
}
