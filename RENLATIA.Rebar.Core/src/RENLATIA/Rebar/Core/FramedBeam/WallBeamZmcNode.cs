/*
 * Sets the RWZZ type on a beam's upper, lower, left and right rebar shape records and rewrites
 * their WT and anchorage values, using the WT and ZMC texts read in the constructor. In the list
 * overload of Execute, upper and lower bars take WT. Left and right bars follow the same
 * support-type rules: ZMC from the node for wall pairs, and values from the element's z for column
 * pairs. Each edit runs inside InvokActionAndSyncRebar.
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
    /// 梁底与端部左支座相交间接锚固进入支座直锚(支座在左侧，梁上下部留长钢筋锚入支座，左右侧同上)
    /// </summary>
    public class WallBeamZmcNode : XcBaseNode, IXcNode
    {
        /// <summary>
        /// Null when the key is missing, in which case Execute exits without changes.
        /// </summary>
        private readonly string _wt;
        private readonly string _zmc;
        private readonly string _supportType;
        /// <summary>
        /// Throws; instances come from the constructor taking node info and a support type.
        /// </summary>
        public WallBeamZmcNode()
        {
            throw new ApplicationException();
        }

        public WallBeamZmcNode(XcNodeInfo nodeInfo,string supportType) 
            : base(nodeInfo)
        {
            _supportType = supportType;
            // Throws on a duplicate key in the node properties.
            var dict = nodeInfo.NodeProperties.ToDictionary(o => o.Key, o => o.Value) ;
            var key = "WT";
            if (dict.Keys.Contains(key)) _wt = FindValue(dict[key], nodeInfo);

            key = "ZMC";
            if (dict.Keys.Contains(key)) _zmc = FindValue(dict[key], nodeInfo);
        }

        /// <summary>
        /// Empty: only the list of shape records is acted on.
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
            // WT1 is never read from the node here; only WT and ZMC are required.
            if (_wt == null || _zmc == null) return;

            foreach (var item in datas.Where(a => a.Name == XcCoreName.m_strBeamUpRebar))
            {
                InvokActionAndSyncRebar(item, () =>
                {
                    // Upper and lower bars get identical treatment in separate passes, so every
                    // upper bar is updated before any lower bar.
                    if (int.TryParse(_wt, out int wt)) item.WT = wt;
                    item.RebarType = RalvoZaTypeEnum.RWZZ;
                });
            }

            foreach (var item in datas.Where(a => a.Name == XcCoreName.m_strBeamDownRebar))
            {
                InvokActionAndSyncRebar(item, () =>
                {
                    if (int.TryParse(_wt, out int wt)) item.WT = wt;
                    item.RebarType = RalvoZaTypeEnum.RWZZ;
                });
            }

            foreach (var item in datas.Where(a => a.Name == XcCoreName.m_strLeftRebar))
            {
                InvokActionAndSyncRebar(item, () =>
                {
                    // For wall pairs, ZMC takes the node value and ZMC1 is set to 1, so "400"
                    // gives 400 and 1, while WT stays as it was. A non-integer ZMC leaves both
                    // unchanged.
                    if (_supportType == "梁墙" || _supportType == "墙梁")
                    {
                        if (int.TryParse(_zmc, out int zmc))
                        {
                            item.ZMC = zmc;
                            item.ZMC1 = 1;
                        }
                    }
                    else if(_supportType=="梁柱" || _supportType=="柱梁")
                    {
                        // z/3.5 is rounded to the nearest integer, so z = 525 gives 150; WT and
                        // WT1 are fixed at 60.
                        double z = new RalvoZaUtilities(baseElem).GetVAlue("z");
                        item.ZMC = Convert.ToInt32(z/3.5);
                        item.ZMC1 = Convert.ToInt32(z/3.5);
                        item.WT = 12 * 5;
                        item.WT1 = 12 * 5;
                    }
                    // Set after the branch, so it applies for every support type.
                    item.RebarType = RalvoZaTypeEnum.RWZZ;
                });
            }

            foreach (var item in datas.Where(a => a.Name == XcCoreName.m_strRightRebar))
            {
                InvokActionAndSyncRebar(item, () =>
                {
                    // On the right end bars, ZMC carries the value and ZMC1 is 1. This matches
                    // the ZMC/ZMC1 pairing on the left end bars.
                    if (_supportType == "梁墙" || _supportType == "墙梁")
                    {
                        if (int.TryParse(_zmc, out int zmc))
                        {
                            item.ZMC = zmc;
                            item.ZMC1 = 1;
                        }
                    }
                    else if(_supportType=="梁柱" || _supportType=="柱梁")
                    {
                        // Same column-pair values as the left bars.
                        double z = new RalvoZaUtilities(baseElem).GetVAlue("z");
                        item.ZMC = Convert.ToInt32(z/3.5);
                        item.ZMC1 = Convert.ToInt32(z/3.5);
                        item.WT = 12 * 5;
                        item.WT1 = 12 * 5;
                    }
                    // Applies whatever the support type.
                    item.RebarType = RalvoZaTypeEnum.RWZZ;
                });
            }
        }
    }
}
