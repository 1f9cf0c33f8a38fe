/*
 * Stores a WT label, a ZMC label and a support type taken at construction. The curve-list Execute
 * overload splits the shape data into upper, lower, left and right lists and then matches the
 * WT/ZMC pair against four label combinations. Only the curve-list overload does any work; the
 * other three overloads return at once.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.FramedBeam
{
    public class FramedBeamNodeWtZmcB : XcBaseNode, IXcNode
    {
        private readonly string _wt;
        private readonly string _zmc;
        private readonly string _supportType;
        public FramedBeamNodeWtZmcB()
        {
        }
        /// <summary>
        /// Each value comes from the first Nodes entry whose Key equals WT or ZMC.
        /// </summary>
        public FramedBeamNodeWtZmcB(XcNodeInfo nodeInfo, string supportType)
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
            // Four separate passes over datas build the lists, each keeping only
            // RalvoZaDataForShape items with the matching name.
            List<RalvoZaDataForShape> datasUP = datas.OfType<RalvoZaDataForShape>().Where(a => a.Name == XcCoreName.m_strBeamUpRebar).ToList();
            List<RalvoZaDataForShape> datasDown = datas.OfType<RalvoZaDataForShape>().Where(a => a.Name == XcCoreName.m_strBeamDownRebar).ToList();
            List<RalvoZaDataForShape> datasLeft = datas.OfType<RalvoZaDataForShape>().Where(a => a.Name == XcCoreName.m_strLeftRebar).ToList();
            List<RalvoZaDataForShape> datasRight = datas.OfType<RalvoZaDataForShape>().Where(a => a.Name == XcCoreName.m_strRightRebar).ToList();
            // In every case, a WT label numbered 1 pairs with the ZMC value starting 左, and one
            // numbered 5 pairs with the value starting 右. This holds for both the upper and lower
            // label families, and the support type must also be 梁.
            if (_wt.IsEquour("中间跨上部纵筋1 → ") && _zmc.IsEquour("左_面筋不伸入梁_中柱_0_无需弯折") && _supportType.IsEquour("梁"))
            {

            }
            else if (_wt.IsEquour("中间跨上部纵筋5 → ") && _zmc.IsEquour("右_面筋不伸入梁_中柱_0_无需弯折") && _supportType.IsEquour("梁"))
            {

            }
            else if (_wt.IsEquour("中间跨下部纵筋1 → ") && _zmc.IsEquour("左_面筋不伸入梁_中柱_0_无需弯折") && _supportType.IsEquour("梁"))
            {

            }
            else if (_wt.IsEquour("中间跨下部纵筋5 → ") && _zmc.IsEquour("右_面筋不伸入梁_中柱_0_无需弯折") && _supportType.IsEquour("梁"))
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
