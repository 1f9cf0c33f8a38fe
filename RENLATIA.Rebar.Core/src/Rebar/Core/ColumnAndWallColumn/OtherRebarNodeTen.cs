/*
 * Builds rebar for an XcFoundationPushBeam from one chain or from a list of chains, in curve form
 * and in shape form. Each Execute reverts its input with XcNodeTransformUtil, builds a line and
 * wraps it in a split-bar curve. It applies the transform, length and point from
 * CreateCurveTransform through TransformCurveForDwg, creates the rebar and stores it on the
 * caller's chain. The list-of-shapes overload also rewrites both end extensions of every reverted
 * chain before the line is built. It sets a fixed height and diameter and a label formed from the
 * WLA value minus 35, followed by "+LaE".
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Geometry;
using RENLATIA.Common.Revit.Model.GlobalManipulation;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Factory.Rebar.Resource;
using RENLATIA.Rebar.Core.ConnectedPileFactory;
using RENLATIA.Rebar.Core.Node;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Model.Column;
using RENLATIA.Rebar.UI.Model;
using RENLATIA.Rebar.UI.Utils;


namespace RENLATIA.Rebar.Core.ColumnAndWallColumn
{
    public class OtherRebarNodeTen : XcBaseNode, IXcNode
    {
        /// <summary>
        /// WLA text read in the constructor. Only the list-of-shapes overload parses it.
        /// </summary>
        private string _wla;

        /// <summary>
        /// 构造函数
        /// </summary>
        public OtherRebarNodeTen()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public OtherRebarNodeTen(XcNodeInfo nodeInfo) : base(nodeInfo)
        {
            // A missing WLA entry leaves _wla null, because the default KeyValuePair has a null
            // Value.
            KeyValuePair<string, string> para = NodeInfo.XcNodeParaList.FirstOrDefault(o => o.Key == "WLA");
            this._wla = para.Value;
        }

        /// <summary>
        /// 创建单一钢筋链
        /// </summary>
        /// <param name="data"></param>
        public void Execute(XcBaseElem baseElem, RalvoZaDataForCurve data)
        {
            // Any element that is not an XcFoundationPushBeam ends the call with no rebar.
            XcFoundationPushBeam elem = baseElem as XcFoundationPushBeam;
            if (elem == null)
            {
                return;
            }

            
            XcNodeTransformUtil transformUtil = new XcNodeTransformUtil();
            // The reverted data feeds every later step. Only the rebar reference goes back onto
            // data.
            RalvoZaDataForCurve newData = transformUtil.Revert(data);

            XcLine line = CreateRebarLine(newData);
            XcSplitBarCurve curve = new XcSplitBarCurve(line);

            CreateCurveTransform(newData, out Transform trans, out double curveLength, out XYZ point);
            // The transform is applied before CreateRebar, so the rebar is made from the
            // transformed curve.
            curve.TransformCurveForDwg(trans, curveLength, point);
            
            RalvoZa rebar = CreateRebar(baseElem, curve);
            data.End1Extenstion.Rebar = rebar;
        }

        /// <summary>
        /// 创建多钢筋链
        /// </summary>
        /// <param name="datas"></param>
        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForCurve> datas)
        {
            XcFoundationPushBeam elem = baseElem as XcFoundationPushBeam;
            if (elem == null)
            {
                return;
            }

           
            XcNodeTransformUtil transformUtil = new XcNodeTransformUtil();
            // The list is reverted as a whole, so one line and one rebar cover all of its chains.
            List<RalvoZaDataForCurve> newDatas = transformUtil.Revert(datas);

            XcLine line = CreateRebarLine(newDatas);
            XcSplitBarCurve curve = new XcSplitBarCurve(line);

            
            CreateCurveTransform(newDatas, out Transform trans, out double curveLength, out XYZ point);
            curve.TransformCurveForDwg(trans, curveLength, point);
            
            // The curve overload gives the base class only the curve.
            RalvoZa rebar = CreateRebar(baseElem, curve);

            // Both ends of the caller's first chain get the same rebar. If datas is empty, this
            // index throws ArgumentOutOfRangeException, unless an earlier call has already failed.
            RalvoZaDataForCurve data1 = datas[0];
            data1.End1Extenstion.Rebar = rebar;
            data1.End2Extenstion.Rebar = rebar;
        }

        /// <summary>
        /// 创建单一钢筋链
        /// </summary>
        /// <param name="data"></param>
        public void Execute(XcBaseElem baseElem, RalvoZaDataForShape data)
        {
            XcFoundationPushBeam elem = baseElem as XcFoundationPushBeam;
            if (elem == null)
            {
                return;
            }

           
            XcNodeTransformUtil transformUtil = new XcNodeTransformUtil();
            // The single-shape overload keeps the extensions exactly as Revert returns them.
            RalvoZaDataForShape newData = transformUtil.Revert(data);

            XcLine line = CreateRebarLine(newData);
            XcSplitBarCurve curve = new XcSplitBarCurve(line);
            
            CreateCurveTransform(newData, out Transform trans, out double curveLength, out XYZ point);
            curve.TransformCurveForDwg(trans, curveLength, point);
            
            // The reverted shape data goes to the base class along with the curve.
            RalvoZa rebar = CreateRebar(baseElem, curve, newData);
            data.End1Extenstion.Rebar = rebar;
        }

        /// <summary>
        /// 创建多钢筋链
        /// </summary>
        /// <param name="datas"></param>
        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForShape> datas)
        {
            XcFoundationPushBeam elem = baseElem as XcFoundationPushBeam;
            if (elem == null)
            {
                return;
            }
            
            XcNodeTransformUtil transformUtil = new XcNodeTransformUtil();
            // The edits below are made on these reverted chains, which are what CreateRebarLine
            // and CreateRebar read.
            List<RalvoZaDataForShape> newDatas = transformUtil.Revert(datas);

            // The label is built once and shared by every chain. For example, a WLA of 200 gives
            // 200 - 35 = 165, so the text becomes 165+LaE.
            string text = $"{(XcConvert.ToDouble(this._wla)) - 35}+LaE";

            // These edits must come before CreateRebarLine and CreateRebar, or the line and the
            // rebar would be built from the unchanged extensions.
            foreach (RalvoZaDataForShape newData in newDatas)
            {
                // Both ends get the same fixed height and diameter, replacing whatever Revert
                // produced.
                newData.End1Extenstion.Height = 2;
                newData.End2Extenstion.Height = 2;

                newData.End1Extenstion.Factory.Diameter = 15;
                newData.End2Extenstion.Factory.Diameter = 15;
                // Each end of each chain receives the same label text.
                XcCommonUtil.SetExtensionTechbirth(newData.End1Extenstion, text);
                XcCommonUtil.SetExtensionTechbirth(newData.End2Extenstion, text);
            }
            XcLine line = CreateRebarLine(newDatas);
            XcSplitBarCurve curve = new XcSplitBarCurve(line);

            CreateCurveTransform(newDatas, out Transform trans, out double curveLength, out XYZ point);
            curve.TransformCurveForDwg(trans, curveLength, point);

            // The base class receives the edited reverted chains together with the transformed
            // curve.
            RalvoZa rebar = CreateRebar(baseElem, curve, newDatas);

            // The rebar is stored on both ends of the caller's first chain, not on the reverted
            // copy that was edited.
            RalvoZaDataForShape data1 = datas[0];
            data1.End1Extenstion.Rebar = rebar;
            data1.End2Extenstion.Rebar = rebar;
        }
    }
}
