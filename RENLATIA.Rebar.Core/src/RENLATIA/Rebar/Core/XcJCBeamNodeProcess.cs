/*
 * Node processor for one beam given start and end node names, with the beam's rebar data handed to
 * the base list. ProcessJL and ProcessJCL are private steps for the two bar groups that their
 * summaries name.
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
    public class XcJCBeamNodeProcess : XcNodeProcess
    {
        /// <summary>
        /// 开始节点名称
        /// </summary>
        private readonly string _startNodeName;

        /// <summary>
        /// 结束节点名
        /// </summary>
        private readonly string _endNodeName;

        /// <summary>
        /// 无参数构造函数
        /// </summary>
        public XcJCBeamNodeProcess() 
        {
            throw new ApplicationException();
        }
        
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="xcBaseBeam">处理的梁</param>
        /// <param name="datas">处理梁对应的钢筋</param>
        /// <param name="startNodeName">开始节点名</param>
        /// <param name="endNodeName">结束节点名</param>
        public XcJCBeamNodeProcess(XcBaseBeam xcBaseBeam, List<XcBaseRebarData> datas, string startNodeName, string endNodeName) 
            : base(xcBaseBeam.Doc, datas)
        {
            // The base call has already set _doc and filled _datas from datas before this body
            // runs, and a null xcBaseBeam fails at its Doc there.
            throw new ApplicationException();
        }

        /// <summary>
        /// 节点处理
        /// </summary>
        public override void Process()
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 处理聚梁钢筋
        /// </summary>
        private void ProcessJL()
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 处理次梁钢筋
        /// </summary>
        private void ProcessJCL()
        {
            throw new ApplicationException();
        }
    }
}
