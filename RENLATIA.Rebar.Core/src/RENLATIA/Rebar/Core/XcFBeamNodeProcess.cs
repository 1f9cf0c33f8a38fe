/*
 * Runs a beam's start and end node rules on that beam. All of the beam's rebar data sit in the
 * base list, where the rules find and edit them.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model.Beam;
using RENLATIA.Rebar.Model.Column;
using RENLATIA.Utilitys;

namespace RENLATIA.Rebar.Core
{
    public class XcFBeamNodeProcess : XcNodeProcess
    {
        /// <summary>
        /// 开始节点名称
        /// </summary>
        private readonly string _startNodeName;

        /// <summary>
        /// 结束节点名称
        /// </summary>
        private readonly string _endNodeName;

        /// <summary>
        /// 处理的梁
        /// </summary>
        private readonly XcBaseBeam _beam;

        /// <summary>
        /// 无参数构造函数
        /// </summary>
        public XcFBeamNodeProcess() 
        {
            throw new ApplicationException();
        }
        
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="xcBaseBeam">处理的梁</param>
        /// <param name="datas">梁相关钢筋数据</param>
        /// <param name="startNodeName">开始节点名称</param>
        /// <param name="endNodeName">结束节点名称</param>
        public XcFBeamNodeProcess(XcBaseBeam xcBaseBeam, List<XcBaseRebarData> datas, string startNodeName, string endNodeName) 
            : base(xcBaseBeam.Doc, datas)
        {
            // xcBaseBeam.Doc was already read by the base call, so a null beam fails there before
            // this assignment.
            _beam = xcBaseBeam;
            _startNodeName = startNodeName;
            _endNodeName = endNodeName;
        }

        /// <summary>
        /// 节点处理：对梁执行开始节点与结束节点
        /// </summary>
        public override void Process()
        {
            // Start runs before end; equal names run once, and a null or empty name is skipped.
            ExecuteNodes(_beam, _startNodeName, _endNodeName);
        }
    }
}
