/*
 * Configures a two-element node by copying shared settings from an XcNodeInfo onto base-class
 * members and storing both value-set entries in readonly fields.
 */
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Model.Beam;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.FramedBeam
{
    /// <summary>
    /// 无梁相邻梁标高低边高于相邻梁，相邻梁上部钢筋试验接头
    /// </summary>
    public class TopBarBottomLeftRightNode : XcBaseNode
    {
        private readonly string _zmc;
        private readonly string _wt;
        
        /// <summary>
        /// 配置当前节点类型
        /// </summary>
        public TopBarBottomLeftRightNode()
        {
        }

        public TopBarBottomLeftRightNode(XcNodeInfo nodeInfo)
        {
            AfterWork=nodeInfo.AfterWork;
            BeforeWork=nodeInfo.BeforWork;
            ProcessType = nodeInfo.ProcessType;
            Type=nodeInfo.NodeStyle;
            LaeArgument = nodeInfo.LaeArgument;
            // Entries are read only when exactly two are present; otherwise both fields stay null.
            if (nodeInfo.ValueSetList != null && nodeInfo.ValueSetList.Count == 2)
            {
                // The NumCons.C0 entry goes to _zmc and NumCons.C1 goes to _wt, the opposite order
                // from TopBarBottomLeftRightAltNode, so swapping the list order swaps the two
                // values.
                _zmc = nodeInfo.ValueSetList[NumCons.C0].Set;
                _wt = nodeInfo.ValueSetList[NumCons.C1].Set;
            }
        }

        /// <summary>
        /// 当前节点业务处理
        /// </summary>
        /// <param name="baseElem1"></param>
        /// <param name="baseElem2"></param>
        public override void Execute(XcBaseElem baseElem1, XcBaseElem baseElem2)
        {
            
        }
    }
}
