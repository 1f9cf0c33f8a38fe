/*
 * Carries three labels from a node description (WT, ZMC and JDC) plus a support type, all fixed
 * when the object is built. The curve-list Execute overload separates shape data into upper,
 * lower, left and right lists by rebar name. It then checks four WT/ZMC/JDC combinations in order
 * and selects at most one. The single-item and shape-list overloads return without reading their
 * arguments.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.FramedBeam
{
    public class FramedBeamNodeWtZmcJdc : XcBaseNode, IXcNode
    {
        private readonly string _wt;
        private readonly string _zmc;
        private readonly string _jdc;
        private readonly string _supportType;
        public FramedBeamNodeWtZmcJdc()
        {
        }
        /// <summary>
        /// Reads WT, ZMC and JDC, each from the first Nodes entry whose Key matches. The
        /// parameterless constructor leaves them null.
        /// </summary>
        public FramedBeamNodeWtZmcJdc(XcNodeInfo nodeInfo, string supportType)
        {
            _wt = nodeInfo.Nodes.FirstOrDefault(o => o.Key == "WT").Value;
            _zmc = nodeInfo.Nodes.FirstOrDefault(o => o.Key == "ZMC").Value;
            _jdc = nodeInfo.Nodes.FirstOrDefault(o => o.Key == "JDC").Value;
            _supportType = supportType;
        }
        public void Execute(XcBaseElem baseElem, RalvoZaDataForCurve data)
        { 
            return;
        }
        public void Execute(XcBaseElem baseElem,List<RalvoZaDataForCurve> datas)
        {
            // Upper and lower bars are kept in separate lists, each filtered by its XcCoreName
            // name after OfType removes non-shape items.
            List<RalvoZaDataForShape> datasUP = datas.OfType<RalvoZaDataForShape>().Where(a => a.Name == XcCoreName.m_strBeamUpRebar).ToList();
            List<RalvoZaDataForShape> datasLeft = datas.OfType<RalvoZaDataForShape>().Where(a => a.Name == XcCoreName.m_strLeftRebar).ToList();
            List<RalvoZaDataForShape> datasDown = datas.OfType<RalvoZaDataForShape>().Where(a => a.Name == XcCoreName.m_strBeamDownRebar).ToList();
            List<RalvoZaDataForShape> datasRight = datas.OfType<RalvoZaDataForShape>().Where(a => a.Name == XcCoreName.m_strRightRebar).ToList();
            List<RalvoZaDataForShape> datasDown1 = datas.OfType<RalvoZaDataForShape>().Where(a => a.Name == XcCoreName.m_strBeamDownRebar).ToList();
            // Four else-if cases each tie a WT label to a ZMC and a JDC label, and the first case
            // whose three labels and support type 梁 all match is the only one taken. Cases one and
            // three share their ZMC and JDC values and differ only in WT.
            if (_wt.IsEquour("集中箍区_板1_ → ") && _zmc.IsEquour("右_面筋不伸入梁_混凝土柱_0_→") && _jdc.IsEquour("下_节点筋伸至柱外侧纵筋_中柱_0_/")
                && _supportType.IsEquour("梁"))
            {

            }
            else if (_wt.IsEquour("集中箍区_板2_↑ → ") && _zmc.IsEquour("左_面筋不伸入梁_混凝土柱_0_↓") && _jdc.IsEquour("上_节点筋伸至柱外侧纵筋_中柱_0_/")
          && _supportType.IsEquour("梁"))
            {

            }
            else if (_wt.IsEquour("集中箍区_板3_← → ") && _zmc.IsEquour("右_面筋不伸入梁_混凝土柱_0_→") && _jdc.IsEquour("下_节点筋伸至柱外侧纵筋_中柱_0_/")
        && _supportType.IsEquour("梁"))
            {

            }
            else if (_wt.IsEquour("集中箍区_板4_↓ → ") && _zmc.IsEquour("右_面筋不伸入梁_混凝土柱_0_↑") && _jdc.IsEquour("上_节点筋伸至柱外侧纵筋_中柱_0_/")
        && _supportType.IsEquour("梁"))
            {

            }
        }
        /// <summary>
        /// The shape-level overloads accept their data but return immediately.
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
