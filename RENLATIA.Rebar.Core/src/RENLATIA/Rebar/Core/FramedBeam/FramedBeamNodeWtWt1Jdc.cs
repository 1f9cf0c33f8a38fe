/*
 * Extends the WT/WT1 node with a third label, JDC, read from the same node description. All three
 * labels and a support type are fixed at construction. The curve-list Execute overload sorts shape
 * data into upper, lower, left and right lists by rebar name. It then walks a six-case chain in
 * which the WT, WT1 and JDC values together choose at most one case. The single-item and
 * shape-list overloads return at once.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.FramedBeam
{
    public class FramedBeamNodeWtWt1Jdc : XcBaseNode, IXcNode
    {
        private readonly string _wt;
        private readonly string _wt1;
        private readonly string _jdc;
        private readonly string _supportType;
        public FramedBeamNodeWtWt1Jdc()
        {
        }
        /// <summary>
        /// Reads WT, WT1 and JDC, each from the first matching Nodes entry. The parameterless
        /// constructor instead leaves all four fields null.
        /// </summary>
        public FramedBeamNodeWtWt1Jdc(XcNodeInfo nodeInfo, string supportType)
        {
            _wt = nodeInfo.Nodes.FirstOrDefault(o => o.Key == "WT").Value;
            _wt1 = nodeInfo.Nodes.FirstOrDefault(o => o.Key == "WT1").Value;
            _jdc = nodeInfo.Nodes.FirstOrDefault(o => o.Key == "JDC").Value;
            _supportType = supportType;
        }
        public void Execute(XcBaseElem baseElem, RalvoZaDataForCurve data)
        { 
            return;
        }
        public void Execute(XcBaseElem baseElem,List<RalvoZaDataForCurve> datas)
        {
            // Unlike the WT/WT1 A, B and C nodes, upper and lower bars are collected into separate
            // lists here, each filtered by name after OfType drops non-shape items.
            List<RalvoZaDataForShape> datasUP = datas.OfType<RalvoZaDataForShape>().Where(a => a.Name == XcCoreName.m_strBeamUpRebar).ToList();
            List<RalvoZaDataForShape> datasLeft = datas.OfType<RalvoZaDataForShape>().Where(a => a.Name == XcCoreName.m_strLeftRebar).ToList();
            List<RalvoZaDataForShape> datasDown = datas.OfType<RalvoZaDataForShape>().Where(a => a.Name == XcCoreName.m_strBeamDownRebar).ToList();
            List<RalvoZaDataForShape> datasRight = datas.OfType<RalvoZaDataForShape>().Where(a => a.Name == XcCoreName.m_strRightRebar).ToList();
            List<RalvoZaDataForShape> datasDown1 = datas.OfType<RalvoZaDataForShape>().Where(a => a.Name == XcCoreName.m_strBeamDownRebar).ToList();
            // Six cases form one else-if chain, so only the first full match is taken. Each case
            // requires WT, WT1 and JDC to satisfy IsEquour against its label strings and the
            // support type to be 梁. Several cases share a WT, WT1 or JDC value; cases five and
            // six, for example, differ only in WT.
            if (_wt.IsEquour("中间跨上部纵筋1 → ") && _wt1.IsEquour("中间跨上部纵筋5 → ") && _jdc.IsEquour("上_节点筋伸至柱外侧纵筋_边柱或角柱_0_/")
                && _supportType.IsEquour("梁"))
            {

            }
            else if (_wt.IsEquour("中间跨下部纵筋1 → ") && _wt1.IsEquour("中间跨下部纵筋5 → ") && _jdc.IsEquour("下_节点筋伸至柱外侧纵筋_边柱或角柱_0_/")
               && _supportType.IsEquour("梁"))
            {

            }
            else if (_wt.IsEquour("集中箍区_板1_ → ") && _wt1.IsEquour("集中箍区_板2_↑ → ") && _jdc.IsEquour("上_节点筋伸至柱外侧纵筋_边柱或角柱_0_/")
               && _supportType.IsEquour("梁"))
            {

            }
            else if (_wt.IsEquour("集中箍区_板2_↑ → ") && _wt1.IsEquour("集中箍区_板4_↓ → ") && _jdc.IsEquour("上_节点筋伸至柱外侧纵筋_边柱或角柱_0_/")
              && _supportType.IsEquour("梁"))
            {

            }
            else if (_wt.IsEquour("集中箍区_板1_ → ") && _wt1.IsEquour("集中箍区_板4_↓ → ") && _jdc.IsEquour("下_节点筋伸至柱外侧纵筋_边柱或角柱_0_/")
               && _supportType.IsEquour("梁"))
            {

            }
            else if (_wt.IsEquour("集中箍区_板3_← → ") && _wt1.IsEquour("集中箍区_板4_↓ → ") && _jdc.IsEquour("下_节点筋伸至柱外侧纵筋_边柱或角柱_0_/")
                 && _supportType.IsEquour("梁"))
            {

            }
        }
        /// <summary>
        /// The shape-level overloads return without using baseElem or their data.
        /// </summary>
        public void Execute(XcBaseElem baseElem, RalvoZaDataForShape data)
        {
            return;
        }
        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForShape> datas)
        {
            return;
        }
    }
}
