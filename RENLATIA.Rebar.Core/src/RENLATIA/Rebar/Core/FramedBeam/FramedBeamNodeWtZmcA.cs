/*
 * Combines a WT label with a ZMC label read from a node description, plus a support type, all
 * stored in read-only fields when the object is built. The curve-list Execute overload splits the
 * incoming data into upper, lower, left and right shape lists by rebar name. It then uses the
 * WT/ZMC pair to pick at most one of four cases. The remaining Execute overloads return
 * immediately.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.FramedBeam
{
    public class FramedBeamNodeWtZmcA : XcBaseNode, IXcNode
    {
        private readonly string _wt;
        private readonly string _zmc;
        private readonly string _supportType;
        public FramedBeamNodeWtZmcA()
        {
        }
        /// <summary>
        /// Takes WT and ZMC from the first Nodes entry carrying each key. A later duplicate key has
        /// no effect.
        /// </summary>
        public FramedBeamNodeWtZmcA(XcNodeInfo nodeInfo, string supportType)
        {
            _wt = nodeInfo.Nodes.FirstOrDefault(o => o.Key == "WT").Value;
            _zmc = nodeInfo.Nodes.FirstOrDefault(o => o.Key == "ZMC").Value;
            _supportType = supportType;
        }
        public void Execute(XcBaseElem baseElem, RalvoZaDataForCurve data)
        { 
            return;
        }
        public void Execute(XcBaseElem baseElem,List<RalvoZaDataForCurve> datas)
        {
            // Items that are not RalvoZaDataForShape are dropped before name filtering, so a list
            // stays empty when no item carries its name.
            List<RalvoZaDataForShape> datasUP = datas.OfType<RalvoZaDataForShape>().Where(a => a.Name == XcCoreName.m_strBeamUpRebar).ToList();
            List<RalvoZaDataForShape> datasDown = datas.OfType<RalvoZaDataForShape>().Where(a => a.Name == XcCoreName.m_strBeamDownRebar).ToList();
            List<RalvoZaDataForShape> datasLeft = datas.OfType<RalvoZaDataForShape>().Where(a => a.Name == XcCoreName.m_strLeftRebar).ToList();
            List<RalvoZaDataForShape> datasRight = datas.OfType<RalvoZaDataForShape>().Where(a => a.Name == XcCoreName.m_strRightRebar).ToList();
            // The four cases pair a WT label with a ZMC value starting 右 or 左. The chain stops at
            // the first case where both labels and the support type 梁 all match.
            if (_wt.IsEquour("集中箍区_板1_ → ") && _zmc.IsEquour("右_面筋不伸入梁_0_无需弯折") && _supportType.IsEquour("梁"))
            {

            }
            else if (_wt.IsEquour("集中箍区_板3_← → ") && _zmc.IsEquour("左_面筋不伸入梁_0_无需弯折") && _supportType.IsEquour("梁"))
            {

            }
            else if (_wt.IsEquour("集中箍区_板2_↑ → ") && _zmc.IsEquour("右_面筋不伸入梁_0_无需弯折") && _supportType.IsEquour("梁"))
            {

            }
            else if (_wt.IsEquour("集中箍区_板4_↓ → ") && _zmc.IsEquour("左_面筋不伸入梁_0_无需弯折") && _supportType.IsEquour("梁"))
            {

            }
        }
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
