/*
 * Builds the rebar layout for a framed beam, either from a fixed set of seven curve data entries
 * or from a list of shape data. For curve data, an XcFramingBeam is built from the element and its
 * BeamInfo pairs are copied into selected entries. Each entry then gets hook, bound and offset
 * settings according to its position in the list, with offsets scaled from the beam's WT value.
 * The whole list then goes to the beam's RebarCreator. For shape data, entries are split by name
 * and made in three calls. Because position in the list decides what each curve entry becomes,
 * callers must keep that order.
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
    public class FramedBeamWtNode : XcBaseNode, IXcNode
    {
        private readonly string _wt;
        private readonly string _supportType;

        public FramedBeamWtNode()
        {
            _wt = "8";
            _supportType = XcTableSupportBeamType.m_strKJLDJDYLWZZ;
            AddName("上下筋：规划梯段区域=》当前梁在边界内，梁两端生成底筋，上筋为负筋,右锚，左弯折");
        }

        /// <summary>
        /// Stores the node info in _data, which Execute reads for the span spacing, and registers
        /// no display name, unlike the parameterless constructor.
        /// </summary>
        public FramedBeamWtNode(XcNodeInfo nodeInfo, string supportType)
        {
            _wt = "8";
            _data = nodeInfo;
            _supportType = supportType;
        }

        public void Execute(XcBaseElem baseElem, RalvoZaDataForCurve data)
        {
            // Wraps the single data in a one-item list. The list overload reads datas[0] to
            // datas[6] and does nothing with fewer than seven entries, so this does nothing.
            List<RalvoZaDataForCurve> datas = new List<RalvoZaDataForCurve>() { data };
            Execute(baseElem, datas);
        }

        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForCurve> datas)
        {
            if (datas.Count < 7)
                return;
            // SupportType is resolved from the stored support type string in two steps,
            // GetSupportType and then GetStruType.
            XcFramingBeam framingBeam = new XcFramingBeam(baseElem) { SupportType = GetStruType(GetSupportType(_supportType)) };
            // If BeamInfo has no WT key, FirstOrDefault yields a default pair whose Value is null,
            // and Convert.ToInt32 turns null into 0, so every WT-scaled offset below becomes zero;
            // a non-numeric value throws FormatException instead.
            KeyValuePair<string, string> wt = framingBeam.BeamInfo.FirstOrDefault(o => o.Key == "WT");
            RalvoZaHelper.SetHookNotRotate(datas[0]);
            RalvoZaHelper.SetHookNotRotate(datas[1]);
            // Each BeamInfo pair is written by indexer into entries 2, 3, 5 and 6, overwriting an
            // existing key of the same name or adding a new one; entries 0, 1 and 4 get none of
            // these values.
            foreach (System.Collections.Generic.KeyValuePair<string, string> item in framingBeam.BeamInfo)
            {
                datas[2].XcAdvancedParas[item.Key] = item.Value;
                datas[3].XcAdvancedParas[item.Key] = item.Value;
                datas[5].XcAdvancedParas[item.Key] = item.Value;
                datas[6].XcAdvancedParas[item.Key] = item.Value;

                datas[2].BarPosition = "下层";
                datas[3].BarPosition = "负筋";
            }
            RalvoZaHelper.SetFaceTransverse(datas[2]);
            RalvoZaHelper.SetFaceTransverse(datas[3]);
            RalvoZaHelper.SetFaceTransverse(datas[5]);
            RalvoZaHelper.SetFaceTransverse(datas[6]);

            #region   当前跨度间距，以参数形式传进来
            // The spacing is looked up through the node info against the element's parameter sets
            // and given to entry 2 only.
            string spacing = _data.GetNodeRebarParameter(XcCoreParameterSet.m_strSpacingParameterName, baseElem.NodeRebarParameterSets);
            datas[2].XcLayoutParas[XcCoreParameterSet.m_strSpacingParameterName] = spacing;
            #endregion

            #region 模拟斜筋的变化区域

            datas[1].YBounds = new List<string>() { "1000/3", "2000/3" };
            #endregion


            #region 偏移

            datas[0].IsStraightRebar = false;
            datas[0].XBounds = new List<string> { "500+#d*wt", "上端筋起点min(2300,下端筋起点)" };
            // With WT = 8 this string becomes "480-400": the two products are formatted into an
            // expression, not subtracted here.
            datas[0].StraightRebarVerticalOffset = $"{Convert.ToInt32(wt.Value) * 60}-{Convert.ToInt32(wt.Value) * 50}";
            #endregion
            #region 下部
            datas[1].IsStraightRebar = true;
            datas[1].XBounds = new List<string>() { "#a+#d*wt", "上端筋起点+(上端筋起点-#a)" };
            // With WT = 8 this gives "80+80".
            datas[1].StraightRebarVerticalOffset = $"{Convert.ToInt32(wt.Value) * 10}+{Convert.ToInt32(wt.Value) * 10}";
            datas[1].YBounds = new List<string> { };
            datas[1].YBounds = new List<string> { };
            #endregion
            #region 上部
            datas[2].XBounds = "XBoundsValue".XcEquationReplaceValue();
            datas[2].StraightRebarVerticalOffset = "9*wt".XcEquationReplaceValue();
            datas[2].IsHorizontalProjection = true;
            datas[2].SectionHosting = framingBeam.LeftElem.GetSectionHosting();
            datas[2].GetGBarShape().XCSetHookE();
            #endregion
            #region top由直锚改为弯折
            datas[3].XBounds = datas[2].XBounds;
            // With WT = 8 the offset is "480".
            datas[3].StraightRebarVerticalOffset = $"{Convert.ToInt32(wt.Value) * 60}";
            datas[3].IsHorizontalProjection = true;
            // Entry 3 is attached to this beam and to the bottom element by their Id strings;
            // entry 6 below gets the same pair.
            datas[3].AddRebarToElementsIds.Add(baseElem.Id.ToString());
            datas[3].AddRebarToElementsIds.Add(framingBeam.BottomElem.Id.ToString());
            datas[3].SectionHosting = framingBeam.RightElem.GetSectionHosting();
            //直锚改为弯钩
            datas[3].GetGBarShape().XCSetHookS();
            #endregion

            #region 负筋
            datas[6].BarPosition = "负筋";
            datas[6].SectionHosting = framingBeam.RightElem.GetSectionHosting();
            datas[6].IsHorizontalProjection = true;
            datas[6].AddRebarToElementsIds.Add(baseElem.Id.ToString());
            datas[6].AddRebarToElementsIds.Add(framingBeam.BottomElem.Id.ToString());
            datas[6].XBounds = new List<string>() { "(2000-1000-1100)/3", "","" };
            #endregion

            // Entry 4 is never changed above but is still passed on, together with any entries
            // past index 6.
            framingBeam.RebarCreator.Make(datas);
        }

        public void Execute(XcBaseElem baseElem, RalvoZaDataForShape data)
        {
        }

        /// <summary>
        /// Entries whose Name matches none of the three rebar names are left out and never made;
        /// the groups are made in the order current beam, left, right, and an empty group is still
        /// passed to Make.
        /// </summary>
        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForShape> datas)
        {
            XcFramingBeam framingBeam = new XcFramingBeam(baseElem) { SupportType = GetStruType(GetSupportType(_supportType)) };

            List<RalvoZaDataForShape> currBeamGenDatas = datas.Where(
               a => a.Name == XcCoreName.m_strBeamUpRebar ||
               a.Name == XcCoreName.m_strBeamDownRebar
               ).ToList();
            List<RalvoZaDataForShape> leftGenDatas = datas.Where(
              a => a.Name == XcCoreName.m_strLeftRebar
              ).ToList();
            List<RalvoZaDataForShape> rightGenDatas = datas.Where(
            a => a.Name == XcCoreName.m_strRightRebar
            ).ToList();
            framingBeam.RebarCreator.Make(currBeamGenDatas);
            framingBeam.RebarCreator.Make(leftGenDatas);
            framingBeam.RebarCreator.Make(rightGenDatas);
        }
    }
}
