/*
 * Configures a node whose Execute override takes two elements. The constructor copies the shared
 * node settings from an XcNodeInfo onto base-class members and reads both value-set entries into
 * readonly fields.
 */
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Core.FramedBeam;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Model.Beam;
using RENLATIA.Rebar.UI.Model;
using Level = Autodesk.Revit.DB.Level;

namespace RENLATIA.Rebar.Core.FramedBeam
{
    /// <summary>
    /// 无梁相邻梁标高低边高于相邻梁，相邻梁上部钢筋试验接头
    /// </summary>
    public class TopBarBottomLeftRightAltNode : XcBaseNode
    {
        /// <summary>
        /// These readonly fields are set only in the constructor. They stay null with the
        /// parameterless constructor, or when the value-set list is null or does not hold exactly
        /// two entries.
        /// </summary>
        private readonly string _wt;
        private readonly string _zmc;

        /// <summary>
        /// 配置当前节点类型
        /// </summary>
        public TopBarBottomLeftRightAltNode()
        {
        }

        public TopBarBottomLeftRightAltNode(XcNodeInfo nodeInfo)
        {
            AfterWork=nodeInfo.AfterWork;
            BeforeWork=nodeInfo.BeforWork;
            ProcessType = nodeInfo.ProcessType;
            Type=nodeInfo.NodeStyle;
            LaeArgument = nodeInfo.LaeArgument;
            if (nodeInfo.ValueSetList != null && nodeInfo.ValueSetList.Count == 2)
            {
                // Here _wt takes the NumCons.C0 entry and _zmc takes NumCons.C1, which is the
                // reverse of TopBarBottomLeftRightNode.
                _wt = nodeInfo.ValueSetList[NumCons.C0].Set;
                _zmc = nodeInfo.ValueSetList[NumCons.C1].Set;
            }
        }
        
        /// <summary>
        /// 当前节点业务操作
        /// </summary>
        /// <param name="baseElem1"></param>
        /// <param name="baseElem2"></param>
        public override void Execute(XcBaseElem baseElem1, XcBaseElem baseElem2)
        {
            
        }
    }
}
