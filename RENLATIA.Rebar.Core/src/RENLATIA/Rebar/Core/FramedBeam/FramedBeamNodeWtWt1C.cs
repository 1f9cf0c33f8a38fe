/*
 * Captures WT and WT1 from a node description and a support type when the object is built, and
 * tests them in the curve-list Execute overload. That overload first groups the shape data into
 * up-or-down, left and right lists, and then checks the labels against the values 1 and the
 * support type 梁. The other Execute overloads return immediately.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.FramedBeam
{
    public class FramedBeamNodeWtWt1C : XcBaseNode, IXcNode
    {
        private readonly string _wt;
        private readonly string _wt1;
        private readonly string _supportType;
        public FramedBeamNodeWtWt1C()
        {
        }
        /// <summary>
        /// Reads the first Nodes entry for each of the keys WT and WT1. The parameterless
        /// constructor instead leaves these fields and the support type null.
        /// </summary>
        public FramedBeamNodeWtWt1C(XcNodeInfo nodeInfo, string supportType)
        {
            _wt = nodeInfo.Nodes.FirstOrDefault(o => o.Key == "WT").Value;
            _wt1 = nodeInfo.Nodes.FirstOrDefault(o => o.Key == "WT1").Value;
            _supportType = supportType;
        }
        /// <summary>
        /// A single curve item is accepted but not processed.
        /// </summary>
        public void Execute(XcBaseElem baseElem, RalvoZaDataForCurve data)
        { 
            return;
        }
        public void Execute(XcBaseElem baseElem,List<RalvoZaDataForCurve> datas)
        {
            // Upper and lower bars go into one list. Left and right bars get separate lists,
            // matched by the names in XcCoreName.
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
