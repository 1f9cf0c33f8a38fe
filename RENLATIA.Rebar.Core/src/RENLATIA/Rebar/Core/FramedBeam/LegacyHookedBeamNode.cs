/*
 * Marked Obsolete, this node sets hook parameters on a beam's existing rebar data according to the
 * gap to the supporting beam, then makes that rebar. It reads curve and shape data from the first
 * element's CommandData and keeps up, down and side shape entries that carry a hook at the
 * matching end. It sets hook values on every curve entry for both ends. A distance check then
 * picks the value written into the hook entries' WT parameter, and curves and hooks are made in
 * two calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.FramedBeam
{
    [Obsolete("以前的,没有使用了")]
    public class LegacyHookedBeamNode : XcBaseNode
    {
        private readonly string _wt;

        public LegacyHookedBeamNode()
        {
            _wt = "8";
            AddName("上下筋：梁之间的间距不满足上下筋的伸入条件，使用默认接近于0-6d的位置伸入");
        }

        public LegacyHookedBeamNode(XcNodeInfo nodeInfo)
        {
            _data = nodeInfo;
            // _wt is the parameter key overwritten below: "8" with the parameterless constructor,
            // m_strWTParameterName with this one.
            _wt = XcCoreParameterSet.m_strWTParameterName;
        }

        public override void Execute(XcBaseElem baseElem1, XcBaseElem baseElem2)
        {
            XcFramingBeam framingBeam = new XcFramingBeam(baseElem1);
            XcFramingBeam framingBeam2 = new XcFramingBeam(baseElem2);
            KeyValuePair<string, string> wt = framingBeam.BeamInfo.FirstOrDefault(o => o.Key == "WT");

            List<RalvoZaDataForCurve> currGenDatas = framingBeam.CommandData.RebarData.GetCurveGenDatas().ToList();
            List<RalvoZaDataForShape> rightDatas = framingBeam.CommandData.RebarData.GetShapeGenDatas().Where(
             a => (a.Name == XcCoreName.m_strBeamUpRebar ||
             a.Name == XcCoreName.m_strRightRebar ||
             a.Name == XcCoreName.m_strBeamDownRebar) && a.HookE != null
             ).ToList();
            List<RalvoZaDataForShape> leftDatas = framingBeam.CommandData.RebarData.GetShapeGenDatas().Where(
             a => (a.Name == XcCoreName.m_strBeamUpRebar ||
             a.Name == XcCoreName.m_strLeftRebar ||
             a.Name == XcCoreName.m_strBeamDownRebar) && a.HookS != null
             ).ToList();
            // Right-side entries need HookE and left-side ones need HookS; Union merges both lists
            // without repeating an entry, so an up or down bar with hooks at both ends appears
            // once.
            List<RalvoZaDataForShape> hookDatas = leftDatas.Union(rightDatas).ToList();

            //次梁是否生成负筋
            bool createNeg = framingBeam.FqParameter.SeriousDistance < framingBeam.SupportingBeamWidth + 6 * (Convert.ToDouble(wt.Value) / 304.8);
            XcLeftRebarCreate leftRebarCreate = new XcLeftRebarCreate(framingBeam);
            XcRightRebarCreate rightRebarCreate = new XcRightRebarCreate(framingBeam);
            // Left hook values use index 0 and right hook values the last index of the curve list.
            currGenDatas.ForEach(a => leftRebarCreate.SetBarHookeValue(a, 0));
            currGenDatas.ForEach(a => rightRebarCreate.SetBarHookeValue(a, currGenDatas.Count - 1));
            // Below the threshold the key gets "8", otherwise "12"; in both branches the key is
            // only overwritten where an entry already has it, never added.
            if (createNeg)
            {
                Dictionary<string, string> keyValues = new Dictionary<string, string>
                {
                       { _wt, 8.ToString() },
                };
                foreach (RalvoZaDataForShape item in hookDatas)
                {
                    foreach (var itemAdvancedParas in keyValues)
                    {
                        if (!item.XcAdvancedParas.ContainsKey(itemAdvancedParas.Key))
                        { continue; }
                        item.XcAdvancedParas[itemAdvancedParas.Key] = itemAdvancedParas.Value;
                    }
                }
            }
            else
            {
                Dictionary<string, string> keyValues = new Dictionary<string, string>
                {
                       { _wt, 12.ToString() },
                };
                foreach (RalvoZaDataForShape item in hookDatas)
                {
                    foreach (var itemAdvancedParas in keyValues)
                    {
                        if (!item.XcAdvancedParas.ContainsKey(itemAdvancedParas.Key))
                        {
                            continue;
                        }
                        item.XcAdvancedParas[itemAdvancedParas.Key] = itemAdvancedParas.Value;
                    }
                }
            }

            currGenDatas.ForEach(a => rightRebarCreate.SetBarHookeValue(a, currGenDatas.Count - 1));
            // Needs at least one curve entry, since an empty list throws here. The first curve
            // entry is set not to rotate its hook, while every hook shape entry is set to rotate.
            RalvoZaHelper.SetHookNotRotate(currGenDatas[0]);
            RalvoZaHelper.SetHookRotate(hookDatas);
            framingBeam.RebarCreator.Make(currGenDatas);
            framingBeam.RebarCreator.Make(hookDatas);
        }
    }
}
