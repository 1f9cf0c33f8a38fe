using System.Collections.Generic;

namespace RENLATIA.Rebar.Model.GlobalValue
{
    /// <summary>
    /// 全局常量与设置
    /// </summary>
    public class RalvoZaConstValue
    {
        /// <summary>
        /// 查找楼梯休息平台的初始范围
        /// </summary>
        public const double STAIR_DEFAULT_RANGE = 500;

        /// <summary>
        /// 全局设置
        /// </summary>
        public static RalvoZaConstValue Instance { get; } = new RalvoZaConstValue();

        /// <summary>
        /// 楼梯设置
        /// </summary>
        public StairSetting Stair { get; } = new StairSetting();

        /// <summary>
        /// 楼梯设置
        /// </summary>
        public class StairSetting
        {
            /// <summary>
            /// 无休息平台时是否缩短（Type5，否则 Type3）
            /// </summary>
            public bool Shorten { get; set; }

            /// <summary>
            /// 作为休息平台的梁的族名
            /// </summary>
            public List<string> RestPlatformBeamFamilyNames { get; } = new List<string>();
        }

        /// <summary>
        /// 钢筋符号名称
        /// </summary>
        public static class RebarSymbolName
        {
            /// <summary>
            /// 楼梯详图符号
            /// </summary>
            public const string StairDetail = "楼梯详图";
        }
    }
}
