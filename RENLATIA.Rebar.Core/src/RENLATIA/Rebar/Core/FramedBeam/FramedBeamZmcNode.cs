/*
 * Lays out the side rebar of a framed beam from three curve data entries, or makes shape data
 * grouped by name. The curve path builds an XcFramingBeam, copies its BeamInfo and the span
 * spacing into entries 1 and 2, and gives entry 0 only the ZMC value. It then sets bounds so that
 * entry 1 runs up to a split point where entry 2 begins, each with a hook at a different end.
 * Finally the whole list goes to the beam's RebarCreator.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.FramedBeam
{
    public class FramedBeamZmcNode : XcBaseNode, IXcNode
    {
        /// <summary>
        /// _zmc is the key under which entry 0 stores the ZMC value: "160" after the parameterless
        /// constructor, "ZMC" after the node-info one.
        /// </summary>
        private readonly string _zmc;
        private readonly string _zmc1;
        private readonly string _supportType;

        public FramedBeamZmcNode()
        {
            _zmc = "160";
            _zmc1 = "200";
            _supportType = XcTableSupportBeamType.m_strKJLDJDYLWZZ;
            AddName("左右筋： 规划梯段区域=》当前边缘在边界内，梁两端生成左右筋");
        }

        public FramedBeamZmcNode(XcNodeInfo nodeInfo, string supportType)
        {
            _zmc = "ZMC";
            _zmc1 = "ZMC1";
            _supportType = supportType;
            _data = nodeInfo;
        }

        public void Execute(XcBaseElem baseElem, RalvoZaDataForCurve data)
        {
            // A one-item list is below the three entries the list overload needs, so this call
            // makes nothing.
            List<RalvoZaDataForCurve> datas = new List<RalvoZaDataForCurve>() { data };
            Execute(baseElem, datas);
        }

        /// <summary>
        /// Reads datas[0] to datas[2]; a list of fewer than three entries does nothing.
        /// </summary>
        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForCurve> datas)
        {
            if (datas.Count < 3)
                return;
            XcFramingBeam framingBeam = new XcFramingBeam(baseElem) { SupportType = GetStruType(GetSupportType(_supportType)) };
            string spacing = _data.GetNodeRebarParameter(XcCoreParameterSet.m_strSpacingParameterName, baseElem.NodeRebarParameterSets);
            RalvoZaHelper.SetHookNotRotate(datas[1]);
            RalvoZaHelper.SetHookNotRotate(datas[2]);
            RalvoZaHelper.SetFaceTransverse(datas[1]);
            RalvoZaHelper.SetFaceTransverse(datas[0]);
            RalvoZaHelper.SetFaceTransverse(datas[2]);
            // A missing ZMC or ZMC1 key gives a default pair with a null Value, so entry 0 would
            // then store null under _zmc.
            KeyValuePair<string, string> zmc = framingBeam.BeamInfo.FirstOrDefault(o => o.Key == "ZMC");
            KeyValuePair<string, string> zmc1 = framingBeam.BeamInfo.FirstOrDefault(o => o.Key == "ZMC1");

            foreach (KeyValuePair<string, string> item in framingBeam.BeamInfo)
            {
                datas[1].XcAdvancedParas[item.Key] = item.Value;
                datas[2].XcAdvancedParas[item.Key] = item.Value;
            }
            // Only entries 1 and 2 get the span spacing; entry 0 keeps its own layout parameters.
            datas[1].XcLayoutParas[XcCoreParameterSet.m_strSpacingParameterName] = spacing;
            datas[2].XcLayoutParas[XcCoreParameterSet.m_strSpacingParameterName] = spacing;
            datas[0].XcAdvancedParas[_zmc] = zmc.Value;
            datas[0].BarPosition = "énew5号:1";

            // The second bound of entry 1 is the same expression as the first bound of entry 2, so
            // the two bars meet at one split point; with ends 0 and 5000 the expression gives
            // 4000.
            datas[1].XBounds = new List<string> { "#a+#d*zmc", "(右端-左端)*4/5+左端" };
            datas[1].StraightRebarVerticalOffset = "0+10*zmc1";
            datas[1].IsHorizontalProjection = true;
            datas[1].GetEBarShape().XCSetHookE();
            datas[2].BarPosition = "énew6号:1";
            // Entry 2 drops its host id, takes its section hosting from the top element, and is
            // attached to this beam and the bottom element by Id strings.
            datas[2].HostId = null;
            datas[2].SectionHosting = framingBeam.TopElem.GetSectionHosting();
            datas[2].XBounds = new List<string> { "(右端-左端)*4/5+左端", "右端-#a+#d*zmc" };
            datas[2].AddRebarToElementsIds.Add(baseElem.Id.ToString());
            datas[2].AddRebarToElementsIds.Add(framingBeam.BottomElem.Id.ToString());
            datas[2].StraightRebarVerticalOffset = "0+10*zmc1";
            datas[2].IsHorizontalProjection = true;
            // Entry 1 gets its hook set through XCSetHookE and entry 2 through XCSetHookS.
            datas[2].GetEBarShape().XCSetHookS();

            framingBeam.RebarCreator.Make(datas);
        }

        public void Execute(XcBaseElem baseElem, RalvoZaDataForShape data)
        {
        }

        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForShape> datas)
        {
            // Names outside the three rebar names are dropped, and the groups are made in the
            // order current beam, left, right.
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
