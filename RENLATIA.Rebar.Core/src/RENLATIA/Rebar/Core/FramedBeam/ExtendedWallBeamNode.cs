/*
 * Overwrites numeric shape parameters on a beam's rebar shape records, using text values stored on
 * a node definition. The constructor reads the WT, WT1, ZMC and ZMC1 properties through FindValue
 * once. The list overload of Execute later parses them and writes them into the matching records,
 * with each edit made inside InvokActionAndSyncRebar. Upper, lower and "腰筋" bars take all four
 * values and the RPX type. Left and right end bars take values that depend on the support type
 * string given at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;
using RENLATIA.Rebar.Utilities;

namespace RENLATIA.Rebar.Core.FramedBeam
{
    /// <summary>
    /// 梁与端部铰弯折
    /// </summary>
    public class ExtendedWallBeamNode : XcBaseNode, IXcNode
    {
        /// <summary>
        /// Raw text from the node properties. It stays null when its key is absent, which makes
        /// Execute skip all work.
        /// </summary>
        private string _wt;
        private string _wt1;
        private string _zmc;
        private string _zmc1;
        private string _supportType;

        /// <summary>
        /// Throws, so only the two-argument constructor yields a usable node.
        /// </summary>
        public ExtendedWallBeamNode()
        {
            throw new ApplicationException();
        }

        public ExtendedWallBeamNode(XcNodeInfo nodeInfo,string supportType) 
            : base(nodeInfo)
        {
            _supportType = supportType;
            // ToDictionary throws on a repeated key, so a node definition with two entries of the
            // same key fails here.
            var dict = nodeInfo.NodeProperties.ToDictionary(o => o.Key, o => o.Value) ;
            var key = "WT";
            if (dict.Keys.Contains(key)) _wt = FindValue(dict[key], nodeInfo);

            key = "WT1";
            if (dict.Keys.Contains(key)) _wt1 = FindValue(dict[key], nodeInfo);

            key = "ZMC";
            if (dict.Keys.Contains(key)) _zmc = FindValue(dict[key], nodeInfo);

            key = "ZMC1";
            if (dict.Keys.Contains(key)) _zmc1 = FindValue(dict[key], nodeInfo);
        }

        /// <summary>
        /// Empty: only the overload taking a list of shape records acts, so curve data and single
        /// shapes are left as passed.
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
            // All four values are required; if any key was missing or FindValue returned null, no
            // record is touched.
            if (_wt == null|| _wt1 == null || _zmc == null || _zmc1 == null) return;

            foreach (var item in datas.Where(a => a.Name == XcCoreName.m_strBeamUpRebar || a.Name == XcCoreName.m_strBeamDownRebar || a.Name=="腰筋"))
            {
                InvokActionAndSyncRebar(item, () =>
                {
                    // A value that does not parse as an integer, such as "1.5", leaves that
                    // property as it was; the type and YJLXDM below are set regardless.
                    if (int.TryParse(_wt, out int wt)) item.WT = wt;
                    if (int.TryParse(_wt1, out int wt1)) item.WT1 = wt1;
                    if (int.TryParse(_zmc, out int zmc)) item.ZMC = zmc;
                    if (int.TryParse(_zmc1, out int zmc1)) item.ZMC1 = zmc1;

                    item.RebarType = RalvoZaTypeEnum.RPX;
                    item.YJLXDM = XcYjlxdmEnum.GJ;
                });
            }

            foreach (var item in datas.Where(a => a.Name == XcCoreName.m_strLeftRebar))
            {
                InvokActionAndSyncRebar(item, () =>
                {
                    // For "梁墙"/"墙梁" only ZMC and ZMC1 come from the node and WT stays unchanged.
                    // Any support type outside the two listed pairs leaves the left bars
                    // untouched, including their rebar type.
                    if (_supportType == "梁墙" || _supportType == "墙梁")
                    {
                        if (int.TryParse(_zmc, out int zmc)) item.ZMC = zmc;
                        if (int.TryParse(_zmc1, out int zmc1)) item.ZMC1 = zmc1;
                    }
                    else if(_supportType=="梁柱" || _supportType=="柱梁")
                    {
                        // ZMC and ZMC1 are z/3.5 rounded to the nearest integer, with halves going
                        // to the even one: z = 1000 gives 285.71, stored as 286; z = 8.75 gives
                        // 2.5, stored as 2. WT and WT1 become 60.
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
                    // Same rules as the left bars, applied to the right end.
                    if (_supportType == "梁墙" || _supportType == "墙梁")
                    {
                        if (int.TryParse(_zmc, out int zmc)) item.ZMC = zmc;
                        if (int.TryParse(_zmc1, out int zmc1)) item.ZMC1 = zmc1;
                    }
                    else if (_supportType == "梁柱" || _supportType == "柱梁")
                    {
                        double z = new RalvoZaUtilities(baseElem).GetVAlue("z");
                        item.ZMC = Convert.ToInt32(z / 3.5);
                        item.ZMC1 = Convert.ToInt32(z / 3.5);
                        item.WT = 12 * 5;
                        item.WT1 = 12 * 5;
                    }
                });
            }
        }
    }
}
