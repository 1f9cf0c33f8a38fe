/*
 * Builds a waist-bar node from an XcNodeInfo. The constructor copies the shared node settings onto
 * base-class members, and it keeps the given support type and one value from the value-set list in
 * private fields.
 */
using System.Collections.Generic;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Model.Beam;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.FramedBeam
{
    /// <summary>
    /// 无框架梁从双面钢筋构造配筋入口
    /// </summary>
    public class SupportWtWaistBarNode : XcBaseNode, IXcNode
    {
        /// <summary>
        /// Taken from the entry at NumCons.C0. It stays null when the parameterless constructor is
        /// used, or when the value-set list is null or does not hold exactly two entries.
        /// </summary>
        private string _wt;
        private string _supportType;

        /// <summary>
        /// 配置当前节点类型
        /// </summary>
        public SupportWtWaistBarNode()
        {
        }

        /// <summary>
        /// nodeInfo must not be null, because its members are read without a check. BeforeWork is
        /// filled from nodeInfo.BeforWork and Type from nodeInfo.NodeStyle.
        /// </summary>
        public SupportWtWaistBarNode(XcNodeInfo nodeInfo, string supportType)
        {
            _supportType = supportType;
            AfterWork = nodeInfo.AfterWork;
            BeforeWork = nodeInfo.BeforWork;
            ProcessType = nodeInfo.ProcessType;
            Type = nodeInfo.NodeStyle;
            LaeArgument = nodeInfo.LaeArgument;
            if (nodeInfo.ValueSetList != null && nodeInfo.ValueSetList.Count == 2)
            {
                _wt = nodeInfo.ValueSetList[NumCons.C0].Set;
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
