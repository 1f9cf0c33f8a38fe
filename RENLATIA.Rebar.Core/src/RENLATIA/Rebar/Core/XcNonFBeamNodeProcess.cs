/*
 * Runs a beam's start and end node rules on that beam. The rebar data come either as a list
 * together with both node names, or as one item without them.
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
    public class XcNonFBeamNodeProcess : XcNodeProcess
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
        /// 构造函数
        /// </summary>
        public XcNonFBeamNodeProcess() 
        {
            throw new ApplicationException();
        }
        
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="xcBaseBeam">处理的梁</param>
        /// <param name="datas">处理梁对应的钢筋</param>
        /// <param name="startNodeName">开始节点名称</param>
        /// <param name="endNodeName">结束节点名称</param>
        public XcNonFBeamNodeProcess(XcBaseBeam xcBaseBeam, List<XcBaseRebarData> datas, string startNodeName, string endNodeName) 
            : base(xcBaseBeam.Doc, datas)
        {
            // Doc was read in the base call, so a null beam fails there first.
            _beam = xcBaseBeam;
            _startNodeName = startNodeName;
            _endNodeName = endNodeName;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="xcBaseBeam">处理的梁</param>
        /// <param name="data">处理梁对应的钢筋</param>
        public XcNonFBeamNodeProcess(XcBaseBeam xcBaseBeam, XcBaseRebarData data) 
            : base(xcBaseBeam.Doc, data)
        {
            // This constructor sets no node names, so both stay null and Process on such an
            // instance runs no rule.
            _beam = xcBaseBeam;
        }

        /// <summary>
        /// 节点处理：对梁执行开始节点与结束节点
        /// </summary>
        public override void Process()
        {
            // Start runs before end, and equal names run only once.
            ExecuteNodes(_beam, _startNodeName, _endNodeName);
        }
    }
}
