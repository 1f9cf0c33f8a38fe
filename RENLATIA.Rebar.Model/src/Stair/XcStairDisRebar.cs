using Autodesk.Revit.DB;

namespace RENLATIA.Rebar.Model.Stair
{
    /// <summary>
    /// 钢筋算量梯段分布筋类
    /// </summary>
    public class XcStairDisRebar
    {
        #region 构造函数

        /// <summary>
        /// 钢筋算量梯段分布筋类的构造函数
        /// </summary>
        public XcStairDisRebar()
        { }
        #endregion

        #region 表面属性
        /// <summary>
        /// 分布筋路径
        /// </summary>
        public Line RebarPath;
        /// <summary>
        /// 分布筋布置范围  【1:布置范围起点和钢筋起点重合 0:不重合】
        /// </summary>
        public bool IsIncludeFirstRebar;
        /// <summary>
        /// 分布筋布置范围  【1:布置范围终点和钢筋终点重合 0:不重合】
        /// </summary>
        public bool IsIncludeLastRebar;
        /// <summary>
        /// 分布筋布置范围
        /// </summary>
        public Line RunwithLine;
        /// <summary>
        /// 分布筋偏移量  
        /// </summary>
        public XYZ OriginOffset;
        #endregion
    }
}
