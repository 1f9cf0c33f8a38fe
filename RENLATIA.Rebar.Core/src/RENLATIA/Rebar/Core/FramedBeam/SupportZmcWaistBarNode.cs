/*
 * Builds a waist-bar node from an XcNodeInfo. The constructor copies the shared node settings onto
 * base-class members, and it keeps the given support type and the NumCons.C1 value-set entry in
 * private fields.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Model.Beam;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.FramedBeam
{
    /// <summary>
    /// 无框架梁从双面钢筋构造配筋入口
    /// </summary>
    public class SupportZmcWaistBarNode : XcBaseNode, IXcNode
    {
        /// <summary>
        /// Read from the entry at NumCons.C1, the counterpart of the NumCons.C0 entry that
        /// SupportWtWaistBarNode keeps. It is null unless the list holds exactly two entries.
        /// </summary>
        private string _zmc;
        private string _supportType;

        /// <summary>
        /// 配置当前节点类型
        /// </summary>
        public SupportZmcWaistBarNode()
        {
        }

        /// <summary>
        /// A null nodeInfo throws NullReferenceException at the first member read, since nothing
        /// checks it beforehand.
        /// </summary>
        public SupportZmcWaistBarNode(XcNodeInfo nodeInfo, string supportType)
        {
            _supportType = supportType;
            AfterWork = nodeInfo.AfterWork;
            BeforeWork = nodeInfo.BeforWork;
            ProcessType = nodeInfo.ProcessType;
            Type = nodeInfo.NodeStyle;
            LaeArgument = nodeInfo.LaeArgument;
            if (nodeInfo.ValueSetList != null && nodeInfo.ValueSetList.Count == 2)
            {
                _zmc = nodeInfo.ValueSetList[NumCons.C1].Set;
            }

        }

        public void Execute(XcBaseElem baseElem, RalvoZaDataForCurve data)
        {
            
        }

        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForCurve> datas)
        {
            
        }

        public void Execute(XcBaseElem baseElem, RalvoZaDataForShape data)
        {
            
        }

        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForShape> datas)
        {
            
        }
    }
}
