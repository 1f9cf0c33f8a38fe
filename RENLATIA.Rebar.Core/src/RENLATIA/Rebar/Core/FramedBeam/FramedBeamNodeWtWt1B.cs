/*
 * Holds the WT and WT1 labels from a node description plus a support type, in the same layout as
 * the other FramedBeam node classes. The curve-list Execute overload first groups shape data into
 * up-or-down, left and right lists and then tests the stored labels. The single-item and
 * shape-list overloads return without touching their arguments.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.FramedBeam
{
    public class FramedBeamNodeWtWt1B : XcBaseNode, IXcNode
    {
        private readonly string _wt;
        private readonly string _wt1;
        private readonly string _supportType;
        public FramedBeamNodeWtWt1B()
        {
        }
        /// <summary>
        /// FirstOrDefault takes the first Nodes entry with the given key, and the support type is
        /// stored exactly as passed.
        /// </summary>
        public FramedBeamNodeWtWt1B(XcNodeInfo nodeInfo, string supportType)
        {
            _wt = nodeInfo.Nodes.FirstOrDefault(o => o.Key == "WT").Value;
            _wt1 = nodeInfo.Nodes.FirstOrDefault(o => o.Key == "WT1").Value;
            _supportType = supportType;
        }
        public void Execute(XcBaseElem baseElem, RalvoZaDataForCurve data)
        { 
            return;
        }
        public void Execute(XcBaseElem baseElem,List<RalvoZaDataForCurve> datas)
        {
            // Each list comes from its own pass over datas, and items of any runtime type other
            // than RalvoZaDataForShape are skipped.
            List<RalvoZaDataForShape> datasUpOrDown = datas.OfType<RalvoZaDataForShape>().Where(a => a.Name == XcCoreName.m_strBeamUpRebar || a.Name == XcCoreName.m_strBeamDownRebar).ToList();
            List<RalvoZaDataForShape> datasLeft = datas.OfType<RalvoZaDataForShape>().Where(a => a.Name == XcCoreName.m_strLeftRebar).ToList();
            List<RalvoZaDataForShape> datasRight = datas.OfType<RalvoZaDataForShape>().Where(a => a.Name == XcCoreName.m_strRightRebar).ToList();
            if (_wt.IsEquour("1") && _wt1.IsEquour("1")
                && _supportType.IsEquour("梁"))
            {

            }
            else if (_wt.IsEquour("1") && _wt1.IsEquour("1")
                && _supportType.IsEquour("梁"))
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
