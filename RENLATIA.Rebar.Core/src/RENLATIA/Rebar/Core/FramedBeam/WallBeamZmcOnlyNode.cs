/*
 * Sets the RWZZ type on a beam's rebar shape records, using the WT and ZMC texts read in the
 * constructor. The list overload of Execute gives upper bars WT and clears their JDC, and it
 * zeroes ZMC and ZMC1 on lower bars. Left bars get values that depend on the support type, and
 * right bars get WT. Each edit goes through InvokActionAndSyncRebar.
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
    /// 梁底与端部左支座相交间接锚固进入支座间直锚弯折出墙体直锚不弯折(支座在左侧)
    /// </summary>
    public class WallBeamZmcOnlyNode : XcBaseNode, IXcNode
    {
        /// <summary>
        /// Null when the key is absent, which makes Execute return before any change.
        /// </summary>
        private readonly string _wt;
        private readonly string _zmc;
        private readonly string _supportType;
        /// <summary>
        /// Throws; only the two-argument constructor gives a working node.
        /// </summary>
        public WallBeamZmcOnlyNode()
        {
            throw new ApplicationException();
        }

        public WallBeamZmcOnlyNode(XcNodeInfo nodeInfo,string supportType) 
            : base(nodeInfo)
        {
            _supportType = supportType;
            // ToDictionary throws if a property key repeats.
            var dict = nodeInfo.NodeProperties.ToDictionary(o => o.Key, o => o.Value) ;
            var key = "WT";
            if (dict.Keys.Contains(key)) _wt = FindValue(dict[key], nodeInfo);

            key = "ZMC";
            if (dict.Keys.Contains(key)) _zmc = FindValue(dict[key], nodeInfo);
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
            if (_wt == null|| _zmc == null) return;

            foreach (var item in datas.Where(a => a.Name == XcCoreName.m_strBeamUpRebar))
            {
                InvokActionAndSyncRebar(item, () =>
                {
                    item.RebarType = RalvoZaTypeEnum.RWZZ;
                    if (int.TryParse(_wt, out int wt)) item.WT = wt;
                    // JDC becomes 0 even when WT does not parse.
                    item.JDC = 0;
                });
            }

            foreach (var item in datas.Where(a => a.Name == XcCoreName.m_strBeamDownRebar))
            {
                InvokActionAndSyncRebar(item, () =>
                {
                    item.RebarType = RalvoZaTypeEnum.RWZZ;
                    // Lower bars ignore both node values; ZMC and ZMC1 are cleared to 0 on every
                    // run.
                    item.ZMC = 0;
                    item.ZMC1 = 0;
                });
            }

            foreach (var item in datas.Where(a => a.Name == XcCoreName.m_strLeftRebar))
            {
                InvokActionAndSyncRebar(item, () =>
                {
                    // Wall pairs take ZMC from the node with ZMC1 set to 1. Column pairs set ZMC
                    // and ZMC1 to z/3.5 rounded (z = 700 gives 200) and WT and WT1 to 60. Other
                    // support types only get the type set after the branch.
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
                        double z = new RalvoZaUtilities(baseElem).GetVAlue("z");
                        item.ZMC = Convert.ToInt32(z/3.5);
                        item.ZMC1 = Convert.ToInt32(z/3.5);
                        item.WT = 12 * 5;
                        item.WT1 = 12 * 5;
                    }
                    item.RebarType = RalvoZaTypeEnum.RWZZ;
                });
            }

            foreach (var item in datas.Where(a => a.Name == XcCoreName.m_strRightRebar))
            {
                InvokActionAndSyncRebar(item, () =>
                {
                    item.RebarType = RalvoZaTypeEnum.RWZZ;
                    // Right bars take only WT, and their ZMC values are not touched.
                    if (int.TryParse(_wt, out int wt)) item.WT = wt;
                });
            }
        }
    }
}
