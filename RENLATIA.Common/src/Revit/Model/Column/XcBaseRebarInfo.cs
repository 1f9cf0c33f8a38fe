/*
 * Holds a column's rebar data as two JSON strings: the detailed bar layout table and the stirrup
 * object. The circle, rectangle and irregular column classes derive from it.
 */
using System;
using System.Runtime.CompilerServices;

namespace RENLATIA.Common.Revit.Model.Column
{
    /// <summary>
    /// 构造柱的配筋信息
    /// </summary>
    public class XcBaseRebarInfo
    {
        /// <summary>
        /// 钢筋的详细位置表格数据Json
        /// </summary>
        public string RebarDetailJson
        {
            get;
            set;
        }
        /// <summary>
        /// 箍筋对象Json
        /// </summary>
        public string Stirrup
        {
            get;
            set;
        }

        /// <summary>
        /// Both strings start as null, and nothing here parses them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcBaseRebarInfo()
        {
        }
    }
}
