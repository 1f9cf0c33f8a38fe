/*
 * Runs the node rules named at both ends of a column's rebar data on that column, through the base
 * ExecuteNodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model.Beam;
using RENLATIA.Rebar.Model.Column;
using RENLATIA.Utilitys;

namespace RENLATIA.Rebar.Core
{
    public class XcColumnNodeProcess : XcNodeProcess
    {
        /// <summary>
        /// 处理的柱子
        /// </summary>
        private readonly XcBaseColumn _column;

        /// <summary>
        /// 无参数构造函数
        /// </summary>
        public XcColumnNodeProcess()
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="column">处理的柱子图元</param>
        /// <param name="data">处理的柱子的钢筋数据</param>
        public XcColumnNodeProcess(XcBaseColumn column, XcBaseRebarData data) 
            : base(column.Doc, data)
        {
            // column.Doc is read in the base call before this line, so a null column throws
            // NullReferenceException before anything is stored.
            _column = column;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="column">处理的柱子图元</param>
        /// <param name="datas">处理的柱子的钢筋数据</param>
        public XcColumnNodeProcess(XcBaseColumn column, List<XcBaseRebarData> datas) 
            : base(column.Doc, datas)
        {
            _column = column;
        }

        /// <summary>
        /// 核心处理逻辑：对柱子执行各钢筋两端的节点（钢筋的起点、终点节点名称）
        /// </summary>
        public override void Process()
        {
            // Names are flattened as start1, end1, start2, end2 and so on, and ExecuteNodes drops
            // empty names and repeats. So bars with ends ("A","B") and ("A","") run A, then B,
            // once each.
            ExecuteNodes(_column, _datas.SelectMany(o => new[] { o.StartNodeName, o.EndNodeName }).ToArray());
        }
    }
}
