/*
 * Sets the RWZZ type on a beam's rebar shape records and rewrites their WT, WT1 and anchorage
 * values, using the WT and WT1 texts read in the constructor. In the list overload of Execute,
 * upper and lower bars take WT with WT1 fixed at 1, and left bars take values derived from z.
 * Right bars take WT1 from the node. All edits pass through InvokActionAndSyncRebar.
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
    /// 梁底与端部左支座相交间接锚固进入支座弯折出墙体(支座在左侧)
    /// </summary>
    public class WallBeamWtNode : XcBaseNode, IXcNode
    {
        /// <summary>
        /// Null if the key is missing, which stops Execute before any change.
        /// </summary>
        private readonly string _wt;
        private readonly string _wt1;
        private readonly string _supportType;
        /// <summary>
        /// Throws; only the two-argument constructor is usable.
        /// </summary>
        public WallBeamWtNode()
        {
            throw new ApplicationException();
        }

        public WallBeamWtNode(XcNodeInfo nodeInfo,string supportType) 
            : base(nodeInfo)
        {
            _supportType = supportType;
            // Duplicate keys make ToDictionary throw.
            var dict = nodeInfo.NodeProperties.ToDictionary(o => o.Key, o => o.Value) ;
            var key = "WT";
            if (dict.Keys.Contains(key)) _wt = FindValue(dict[key], nodeInfo);

            key = "WT1";
            if (dict.Keys.Contains(key)) _wt1 = FindValue(dict[key], nodeInfo);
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
            if (_wt == null|| _wt1 == null) return;

            foreach (var item in datas.Where(a => a.Name == XcCoreName.m_strBeamUpRebar|| a.Name == XcCoreName.m_strBeamDownRebar))
            {
                InvokActionAndSyncRebar(item, () =>
                {
                    item.RebarType = RalvoZaTypeEnum.RWZZ;
                    // WT1 is forced to 1 only when WT parses; if the WT text is not an integer,
                    // both WT and WT1 stay as they were.
                    if (int.TryParse(_wt, out int wt))
                    {
                        item.WT = wt;
                        item.WT1 = 1;
                    }
                });
            }

            foreach (var item in datas.Where(a => a.Name == XcCoreName.m_strLeftRebar))
            {
                InvokActionAndSyncRebar(item, () =>
                {
                    // Both branches write the same values: ZMC and ZMC1 as z/3.5 rounded (z = 420
                    // gives 120), and WT and WT1 as 60. The type line after the branch runs for
                    // any support type.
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
                    item.RebarType = RalvoZaTypeEnum.RWZZ;
                });
            }

            foreach (var item in datas.Where(a => a.Name == XcCoreName.m_strRightRebar))
            {
                InvokActionAndSyncRebar(item, () =>
                {
                    item.RebarType = RalvoZaTypeEnum.RWZZ;
                    // Only here is the WT1 text used, and right bars keep their WT.
                    if (int.TryParse(_wt1, out int wt1)) item.WT1 = wt1;
                });
            }
        }
    }
}
