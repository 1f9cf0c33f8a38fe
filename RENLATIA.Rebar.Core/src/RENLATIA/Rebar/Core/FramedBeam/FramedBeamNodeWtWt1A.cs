/*
 * Reads the WT and WT1 entries of a node description, together with a support type, into read-only
 * fields. The Execute overload that takes a list of curve data uses these fields. It splits the
 * list into shape data by rebar name and then selects at most one of four WT/WT1 label
 * combinations. The other three Execute overloads return at once without reading their arguments.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.FramedBeam
{
    public class FramedBeamNodeWtWt1A : XcBaseNode, IXcNode
    {
        private readonly string _wt;
        private readonly string _wt1;
        private readonly string _supportType;
        /// <summary>
        /// Leaves _wt, _wt1 and _supportType at their default of null.
        /// </summary>
        public FramedBeamNodeWtWt1A()
        {
        }
        /// <summary>
        /// Only the first Nodes entry for each key is read, so a repeated WT or WT1 key later in
        /// the collection is ignored.
        /// </summary>
        public FramedBeamNodeWtWt1A(XcNodeInfo nodeInfo, string supportType)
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
            // OfType keeps only items whose runtime type is RalvoZaDataForShape, and upper and
            // lower bars share one list here.
            List<RalvoZaDataForShape> datasUpOrDown = datas.OfType<RalvoZaDataForShape>().Where(a => a.Name == XcCoreName.m_strBeamUpRebar || a.Name == XcCoreName.m_strBeamDownRebar).ToList();
            List<RalvoZaDataForShape> datasLeft = datas.OfType<RalvoZaDataForShape>().Where(a => a.Name == XcCoreName.m_strLeftRebar).ToList();
            List<RalvoZaDataForShape> datasRight = datas.OfType<RalvoZaDataForShape>().Where(a => a.Name == XcCoreName.m_strRightRebar).ToList();
            // This is a single else-if chain, so at most one combination is taken, and every case
            // also requires the support type to be 梁.
            if (_wt.IsEquour("箍筋_首跨_右支座 → ") && _wt1.IsEquour("箍筋_中间跨_右支座 →") && _supportType.IsEquour("梁"))
            {

            }
            else if (_wt.IsEquour("箍筋_首跨_左支座 → ") && _wt1.IsEquour("箍筋_中间跨_左支座 →")
                && _supportType.IsEquour("梁"))
            {

            }
            else if (_wt.IsEquour("箍筋_首跨_左支座 → ") && _wt1.IsEquour("箍筋_首跨_右支座 → ")
                && _supportType.IsEquour("梁"))
            {

            }
            else if (_wt.IsEquour("顶部钢筋网片1 → ") && _wt1.IsEquour("顶部钢筋网片5 → ")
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
