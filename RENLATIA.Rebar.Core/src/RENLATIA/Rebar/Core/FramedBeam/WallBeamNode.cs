/*
 * Sets the RWZ type on a beam's upper, lower, left and right rebar shape records and rewrites
 * their WT, WT1 and anchorage values. The constructor reads the WT and WT1 texts from the node
 * definition through FindValue. The list overload of Execute then applies them to upper and lower
 * bars, computes left-bar values from the element's z value, and caps the right bars' WT1. Every
 * edit runs inside InvokActionAndSyncRebar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;
using RENLATIA.Rebar.Utilities;

namespace RENLATIA.Rebar.Core.FramedBeam
{
    /// <summary>
    /// 梁底与端部左支座相交梁锚入支座(支座在左侧，为了弯折出去的所有钢筋都是向着支座一侧)
    /// </summary>
    public class WallBeamNode : XcBaseNode, IXcNode
    {
        /// <summary>
        /// Null when its key is absent, in which case Execute does nothing.
        /// </summary>
        private readonly string _wt;
        private readonly string _wt1;
        private readonly string _supportType;

        /// <summary>
        /// Throws; use the constructor that takes node info and a support type.
        /// </summary>
        public WallBeamNode()
        {
            throw new ApplicationException();
        }

        public WallBeamNode(XcNodeInfo nodeInfo,string supportType) 
            : base(nodeInfo)
        {
            _supportType = supportType;
            // ToDictionary throws on duplicate property keys.
            var dict = nodeInfo.NodeProperties.ToDictionary(o => o.Key, o => o.Value) ;
            var key = "WT";
            if (dict.Keys.Contains(key)) _wt = FindValue(dict[key], nodeInfo);

            key = "WT1";
            if (dict.Keys.Contains(key)) _wt1 = FindValue(dict[key], nodeInfo);
        }

        /// <summary>
        /// Empty: only the list of shape records is changed.
        /// </summary>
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
            // Both texts must be present, but one that fails to parse only skips its own property.
            if (_wt == null|| _wt1 == null) return;

            foreach (var item in datas.Where(a => 
                         a.Name == XcCoreName.m_strBeamUpRebar || a.Name == XcCoreName.m_strBeamDownRebar))
            {
                InvokActionAndSyncRebar(item, () =>
                {
                    item.RebarType = RalvoZaTypeEnum.RWZ;
                    if (int.TryParse(_wt, out int wt)) item.WT = wt;
                    if (int.TryParse(_wt1, out int wt1)) item.WT1 = wt1;
                });
            }

            foreach (var item in datas.Where(a => a.Name == XcCoreName.m_strLeftRebar))
            {
                InvokActionAndSyncRebar(item, () =>
                {
                    // The type is set before the branch, so left bars become RWZ even for a
                    // support type outside both pairs. Both branches write ZMC and ZMC1 as z/3.5
                    // rounded (z = 350 gives 100) and WT and WT1 as 60.
                    item.RebarType = RalvoZaTypeEnum.RWZ;
                    if (_supportType == "梁墙" || _supportType == "墙梁")
                    {
                        double z = new RalvoZaUtilities(baseElem).GetVAlue("z");
                        item.ZMC = Convert.ToInt32(z/3.5);
                        item.ZMC1 = Convert.ToInt32(z/3.5);
                        item.WT = 12 * 5;
                        item.WT1 = 12 * 5;
                    }
                    else if(_supportType=="梁柱" || _supportType=="柱梁")
                    {
                        double z = new RalvoZaUtilities(baseElem).GetVAlue("z");
                        item.ZMC = Convert.ToInt32(z/3.5);
                        item.ZMC1 = Convert.ToInt32(z/3.5);
                        item.WT = 12 * 5;
                        item.WT1 = 12 * 5;
                    }
                });
            }

            foreach (var item in datas.Where(a => a.Name == XcCoreName.m_strRightRebar))
            {
                InvokActionAndSyncRebar(item, () =>
                {
                    // Any positive WT1 becomes 1, so 60 becomes 1, while zero or negative values
                    // are kept. The right bars take neither WT nor WT1 from the node.
                    if (item.WT1 > 0) item.WT1 = 1;
                    item.RebarType = RalvoZaTypeEnum.RWZ;
                });
            }
        }
    }
}
