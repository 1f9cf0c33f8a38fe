/*
 * Marked Obsolete, this node makes pairs of bottom bars for a beam from its existing down-rebar
 * shape data. Its four IXcNode overloads do nothing; only the two-element Execute does any work.
 * That path sets the beam's curve data to rotate hooks and clones each hooked down-rebar shape
 * into two copies with different offset and hook-length expressions. It then makes the curves,
 * followed by the clones.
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
    public class XcLCLZJJDDBGBTS_BottomNode1 : XcBaseNode, IXcNode
    {
        private readonly string _wt;

        public XcLCLZJJDDBGBTS_BottomNode1()
        {
            _wt = "8";
            AddName("底筋：梁之间的间距不满足下筋的伸入条件，使用默认接近于0-6d的位置伸入");
        }

        public XcLCLZJJDDBGBTS_BottomNode1(XcNodeInfo nodeInfo)
        {
            _data = nodeInfo;
            _wt = XcCoreParameterSet.m_strWTParameterName;
        }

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
        }

        public override void Execute(XcBaseElem baseElem1, XcBaseElem baseElem2)
        {
            XcFramingBeam framingBeam = new XcFramingBeam(baseElem1);
            XcFramingBeam framingBeam2 = new XcFramingBeam(baseElem2);
            KeyValuePair<string, string> wt = framingBeam.BeamInfo.FirstOrDefault(o => o.Key == "WT");
            List<RalvoZaDataForCurve> data5 = framingBeam.CommandData.RebarData.GetCurveGenDatas().ToList();
            RalvoZaHelper.SetHookRotate(data5);

            List<RalvoZaDataForShape> downs = new List<RalvoZaDataForShape>();
            List<RalvoZaDataForShape> endHookDowns = framingBeam.CommandData.RebarData.GetShapeGenDatas()
                .Where(a => a.Name == XcCoreName.m_strBeamDownRebar && a.HookE != null)
                .ToList();
            // Each down-rebar entry with an end hook yields two clones whose end offset and end
            // hook length differ; evaluated, the offsets are 85 and 265 and the hook lengths 173
            // and 131.
            foreach (RalvoZaDataForShape o in endHookDowns)
            {
                RalvoZaDataForShape shape = (RalvoZaDataForShape)o.Clone();
                RalvoZaDataForShape shape1 = (RalvoZaDataForShape)o.Clone();
                shape.EndVerticalOffset = "0.12*500+25";
                shape1.EndVerticalOffset = "400-50-25-0.12*500";
                shape.EndHookLength = "12*8+67+10";
                shape1.EndHookLength = "12*8+25+10";
                downs.Add(shape);
                downs.Add(shape1);
            }
            List<RalvoZaDataForShape> startHookDowns = framingBeam.CommandData.RebarData.GetShapeGenDatas()
                .Where(a => a.Name == XcCoreName.m_strBeamDownRebar && a.HookS != null)
                .ToList();
            // Start-hooked entries get the same expressions, but on StraightRebarVerticalOffset
            // and StartHookLength; an entry with hooks at both ends passes both filters and yields
            // four clones.
            foreach (RalvoZaDataForShape o in startHookDowns)
            {
                RalvoZaDataForShape shape = (RalvoZaDataForShape)o.Clone();
                RalvoZaDataForShape shape1 = (RalvoZaDataForShape)o.Clone();
                shape.StraightRebarVerticalOffset = "0.12*500+25";
                shape1.StraightRebarVerticalOffset = "400-50-25-0.12*500";
                shape.StartHookLength = "12*8+67+10";
                shape1.StartHookLength = "12*8+25+10";
                downs.Add(shape);
                downs.Add(shape1);
            }
            framingBeam.RebarCreator.Make(data5);
            // Only the clones are made, never the original shape entries; with no hooked
            // down-rebar this call gets an empty list.
            framingBeam.RebarCreator.Make(downs);
        }
    }
}
