/*
 * Rewrites shape parameters and sets the RWZ type on a beam's rebar shape records, using the WT,
 * WT1 and JDC texts read from the node definition in the constructor. The list overload of Execute
 * visits upper, left, lower and right bars in turn, then lower bars a second time. That second
 * pass runs last, so it decides their final ZMC1. Left bars get values computed from the element's
 * z value when the support type is one of the four listed strings, and every edit goes through
 * InvokActionAndSyncRebar.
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
    /// 梁底与端部左支座相交梁锚入支座(支座在左侧，为了弯折出去的钢筋一部分向外，一部分向内)
    /// </summary>
    public class WallBeamJdcNode : XcBaseNode, IXcNode
    {
        /// <summary>
        /// These fields stay null when their key is missing; any null field makes Execute return
        /// without changes.
        /// </summary>
        private readonly string _wt;
        private readonly string _wt1;
        private readonly string _jdc;
        private readonly string _supportType;
        /// <summary>
        /// Throws, so instances come only from the two-argument constructor.
        /// </summary>
        public WallBeamJdcNode()
        {
            throw new ApplicationException();
        }

        public WallBeamJdcNode(XcNodeInfo nodeInfo,string supportType) 
            : base(nodeInfo)
        {
            _supportType = supportType;
            // A repeated property key makes ToDictionary throw here.
            var dict = nodeInfo.NodeProperties.ToDictionary(o => o.Key, o => o.Value) ;
            var key = "WT";
            if (dict.Keys.Contains(key)) _wt = FindValue(dict[key], nodeInfo);

            key = "WT1";
            if (dict.Keys.Contains(key)) _wt1 = FindValue(dict[key], nodeInfo);

            key = "JDC";
            if (dict.Keys.Contains(key)) _jdc = FindValue(dict[key], nodeInfo);
        }

        /// <summary>
        /// Empty: only a list of shape records is acted on.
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
            if (_wt == null|| _wt1 == null || _jdc ==null) return;

            foreach (var item in datas.Where(a => a.Name == XcCoreName.m_strBeamUpRebar))
            {
                InvokActionAndSyncRebar(item, () =>
                {
                    // The type is set even when the parses below fail; only the numeric properties
                    // depend on parsing.
                    item.RebarType = RalvoZaTypeEnum.RWZ;
                    if (int.TryParse(_wt, out int wt)) item.WT = wt;
                    if (int.TryParse(_wt1, out int wt1)) item.WT1 = wt1;
                    if (int.TryParse(_jdc, out int jdc)) item.JDC = jdc;
                });
            }

            foreach (var item in datas.Where(a => a.Name == XcCoreName.m_strLeftRebar))
            {
                InvokActionAndSyncRebar(item, () =>
                {
                    item.RebarType = RalvoZaTypeEnum.RWZ;
                    // Both support-type branches compute the same values: ZMC and ZMC1 are z/3.5
                    // rounded (z = 700 gives 200), and WT and WT1 are 60. A support type outside
                    // both pairs still gets the RWZ type.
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

            foreach (var item in datas.Where(a => a.Name == XcCoreName.m_strBeamDownRebar))
            {
                InvokActionAndSyncRebar(item, () =>
                {
                    item.RebarType = RalvoZaTypeEnum.RWZ;
                    // Both ZMC and ZMC1 take the JDC value here, so "250" gives 250 and 250, but
                    // the pass further down runs afterwards and resets ZMC1 to 1.
                    if (int.TryParse(_jdc, out int jdc)) item.ZMC = jdc;
                    if (int.TryParse(_jdc, out int jdcq)) item.ZMC1 = jdcq;
                });
            }

            foreach (var item in datas.Where(a => a.Name == XcCoreName.m_strRightRebar))
            {
                InvokActionAndSyncRebar(item, () =>
                {
                    item.RebarType = RalvoZaTypeEnum.RWZ;
                    // Right bars take the JDC value in both WT and WT1, not the WT or WT1
                    // properties.
                    if (int.TryParse(_jdc, out int jdc)) item.WT = jdc;
                    if (int.TryParse(_jdc, out int jdcq)) item.WT1 = jdcq;
                });
            }

            foreach (var item in datas.Where(a => a.Name == XcCoreName.m_strBeamDownRebar))
            {
                InvokActionAndSyncRebar(item, () =>
                {
                    item.RebarType = RalvoZaTypeEnum.RWZ;
                    // In this final pass on lower bars, a JDC of "250" leaves the record with ZMC
                    // 250 and ZMC1 1. If JDC does not parse, the earlier pass also skipped its
                    // writes and both stay as they were. Convert.ToInt32 on an int returns it
                    // unchanged.
                    if (int.TryParse(_jdc, out int jdc))
                    {
                        item.ZMC = Convert.ToInt32(jdc);
                        item.ZMC1 = 1;
                    }
                });
            }
        }
    }
}
