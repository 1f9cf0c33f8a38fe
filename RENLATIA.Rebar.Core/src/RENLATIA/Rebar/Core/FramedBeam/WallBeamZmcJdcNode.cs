/*
 * Sets the RWZZ type on a beam's rebar shape records and rewrites their WT, ZMC, ZMC1 and JDC
 * values, using the WT, ZMC and JDC texts read in the constructor. The list overload of Execute
 * visits upper, left, lower and right bars, then lower bars a second time. Because that pass runs
 * last, a parsable ZMC replaces the JDC value written in the first lower-bar pass. Every edit is
 * wrapped in InvokActionAndSyncRebar.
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
    /// 梁底与端部左支座相交间接锚固进入支座间直锚起弯修改(支座在左侧，部分钢筋向里起弯)
    /// </summary>
    public class WallBeamZmcJdcNode : XcBaseNode, IXcNode
    {
        /// <summary>
        /// Null when the key is absent; any null field ends Execute at once.
        /// </summary>
        private readonly string _wt;
        private readonly string _zmc;
        private readonly string _jdc;
        private readonly string _supportType;
        /// <summary>
        /// Throws, so only the two-argument constructor gives an instance.
        /// </summary>
        public WallBeamZmcJdcNode()
        {
            throw new ApplicationException();
        }

        public WallBeamZmcJdcNode(XcNodeInfo nodeInfo,string supportType) 
            : base(nodeInfo)
        {
            _supportType = supportType;
            // ToDictionary throws if the node has a key twice.
            var dict = nodeInfo.NodeProperties.ToDictionary(o => o.Key, o => o.Value) ;
            var key = "WT";
            if (dict.Keys.Contains(key)) _wt = FindValue(dict[key], nodeInfo);

            key = "ZMC";
            if (dict.Keys.Contains(key)) _zmc = FindValue(dict[key], nodeInfo);

            key = "JDC";
            if (dict.Keys.Contains(key)) _jdc = FindValue(dict[key], nodeInfo);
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
            if (_wt == null|| _zmc == null || _jdc == null) return;

            foreach (var item in datas.Where(a => a.Name == XcCoreName.m_strBeamUpRebar))
            {
                InvokActionAndSyncRebar(item, () =>
                {
                    item.RebarType = RalvoZaTypeEnum.RWZZ;
                    if (int.TryParse(_wt, out int wt)) item.WT = wt;
                    // JDC is cleared to 0 whether or not WT parses.
                    item.JDC = 0;
                });
            }

            foreach (var item in datas.Where(a => a.Name == XcCoreName.m_strLeftRebar))
            {
                InvokActionAndSyncRebar(item, () =>
                {
                    // Wall pairs take ZMC from the node with ZMC1 set to 1. Column pairs take
                    // z/3.5 rounded (z = 1000 gives 286) and WT and WT1 of 60. Other support types
                    // only get the type set below.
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

            foreach (var item in datas.Where(a => a.Name == XcCoreName.m_strBeamDownRebar))
            {
                InvokActionAndSyncRebar(item, () =>
                {
                    item.RebarType = RalvoZaTypeEnum.RWZZ;
                    // ZMC1 becomes 1 even when JDC does not parse.
                    if (int.TryParse(_jdc, out int jdc)) item.ZMC = jdc;
                    item.ZMC1 = 1;
                });
            }

            foreach (var item in datas.Where(a => a.Name == XcCoreName.m_strRightRebar))
            {
                InvokActionAndSyncRebar(item, () =>
                {
                    item.RebarType = RalvoZaTypeEnum.RWZZ;
                    // Right bars take only WT; ZMC, ZMC1 and WT1 are left as they were.
                    if (int.TryParse(_wt, out int wt)) item.WT = wt;
                });
            }

            foreach (var item in datas.Where(a => a.Name == XcCoreName.m_strBeamDownRebar))
            {
                InvokActionAndSyncRebar(item, () =>
                {
                    item.RebarType = RalvoZaTypeEnum.RWZZ;
                    // With a JDC of "300" and a ZMC of "500", the lower bars end with ZMC 500 and
                    // ZMC1 1. If ZMC fails to parse, the JDC value from the first pass stays.
                    if (int.TryParse(_zmc, out int zmc))
                    {
                        item.ZMC = Convert.ToInt32(zmc);
                        item.ZMC1 = 1;
                    }
                });
            }
        }
    }
}
