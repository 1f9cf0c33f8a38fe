/*
 * Base for wall bar services: it builds the full bar list from two abstract halves, vertical and
 * horizontal, which derived services supply.
 */
using System.Collections.Generic;
using System.Linq;
using RENLATIA.Common.Revit.Model.Rebar;

namespace RENLATIA.Rebar.Core.Base
{
    /// <summary>
    /// 墙钢筋服务基类：竖向钢筋与水平钢筋
    /// </summary>
    public abstract class XcWallRebarBaseService : IXcWallService
    {
        /// <summary>
        /// 竖向钢筋
        /// </summary>
        public abstract List<XcBaseRebarData> GetLongitudinalBar();

        /// <summary>
        /// 水平分布钢筋
        /// </summary>
        public abstract List<XcBaseRebarData> GetHorizontalRebar();

        /// <summary>
        /// 墙的钢筋数据：竖向钢筋与水平分布钢筋
        /// </summary>
        public virtual List<XcBaseRebarData> GetRebarDatas()
        {
            // Vertical bars come first in the list, then horizontal; each half is asked for once
            // per call.
            return GetLongitudinalBar().Concat(GetHorizontalRebar()).ToList();
        }
    }
}
