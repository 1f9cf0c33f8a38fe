/*
 * Builds rebar for an XcFoundationPushBeam from one chain or from a list of chains, in curve form
 * and in shape form. Every Execute overload runs the same steps in the same order. It reverts the
 * input with XcNodeTransformUtil and builds a line from the reverted data, then wraps the line in
 * a split-bar curve. It gets a transform, a length and a point from CreateCurveTransform, applies
 * them through TransformCurveForDwg, and creates the rebar. The rebar is written back on the
 * caller's objects, not on what Revert returned: on End1Extenstion for a single chain, or on both
 * ends of the first chain for a list.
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
    public class ColumnRebarNodeSix : XcBaseNode, IXcNode
    {
        /// <summary>
        /// ZMC text. It stays null when the parameterless constructor is used or when the node info
        /// has no ZMC entry.
        /// </summary>
        private string _zmc;
        /// <summary>
        /// WT text, with the same null rule as _zmc.
        /// </summary>
        private string _wt;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ColumnRebarNodeSix()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ColumnRebarNodeSix(XcNodeInfo nodeInfo) : base(nodeInfo)
        {
            // A missing key yields a default pair whose Value is null, because KeyValuePair is a
            // struct.
            KeyValuePair<string, string> para = NodeInfo.XcNodeParaList.FirstOrDefault(o => o.Key == "ZMC");
            this._zmc = para.Value;

            para = NodeInfo.XcNodeParaList.FirstOrDefault(o => o.Key == "WT");
            this._wt = para.Value;
        }

        /// <summary>
        /// 创建单一钢筋链
        /// </summary>
        /// <param name="data"></param>
        public void Execute(XcBaseElem baseElem, RalvoZaDataForCurve data)
        {
            // Any element that is not an XcFoundationPushBeam ends the call with no rebar and no
            // change to data.
            XcFoundationPushBeam elem = baseElem as XcFoundationPushBeam;
            if (elem == null)
            {
                return;
            }


            XcNodeTransformUtil transformUtil = new XcNodeTransformUtil();
            // All later steps work on what Revert returns. Only the rebar reference goes back onto
            // data, so callers that hold data see the result.
            RalvoZaDataForCurve newData = transformUtil.Revert(data);


            XcLine line = CreateRebarLine(newData);
            XcSplitBarCurve curve = new XcSplitBarCurve(line);

            // The transform, the curve length and the point all come from the reverted data. They
            // must exist before TransformCurveForDwg, which needs all three.
            CreateCurveTransform(newData, out Transform trans, out double curveLength, out XYZ point);
            curve.TransformCurveForDwg(trans, curveLength, point);

            // The curve overload passes only the transformed curve to the base class, with no
            // chain data.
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
            // The whole list is reverted in one call, so CreateRebarLine receives every chain and
            // returns a single line for the set.
            List<RalvoZaDataForCurve> newDatas = transformUtil.Revert(datas);


            XcLine line = CreateRebarLine(newDatas);
            XcSplitBarCurve curve = new XcSplitBarCurve(line);

            CreateCurveTransform(newDatas, out Transform trans, out double curveLength, out XYZ point);
            curve.TransformCurveForDwg(trans, curveLength, point);

            // One rebar covers the whole list of chains.
            RalvoZa rebar = CreateRebar(baseElem, curve);

            // The caller's list is indexed here, not the reverted one. If the list is empty,
            // indexing it throws ArgumentOutOfRangeException, unless an earlier call has already
            // failed.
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
            // Revert output drives the line, the transform and CreateRebar, while the rebar
            // reference is stored on the original data.
            RalvoZaDataForShape newData = transformUtil.Revert(data);


            XcLine line = CreateRebarLine(newData);
            XcSplitBarCurve curve = new XcSplitBarCurve(line);

            CreateCurveTransform(newData, out Transform trans, out double curveLength, out XYZ point);
            curve.TransformCurveForDwg(trans, curveLength, point);

            // Unlike the curve overload, this one passes the reverted shape data along with the
            // curve.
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
            // The reverted list is used for the line, the transform and the rebar.
            List<RalvoZaDataForShape> newDatas = transformUtil.Revert(datas);
            
            XcLine line = CreateRebarLine(newDatas);
            XcSplitBarCurve curve = new XcSplitBarCurve(line);

            CreateCurveTransform(newDatas, out Transform trans, out double curveLength, out XYZ point);
            curve.TransformCurveForDwg(trans, curveLength, point);

            // The base class receives every reverted shape chain together with the single curve.
            RalvoZa rebar = CreateRebar(baseElem, curve, newDatas);

            // Both ends of the caller's first chain point to the same rebar. The other chains in
            // datas are not touched here.
            RalvoZaDataForShape data1 = datas[0];
            data1.End1Extenstion.Rebar = rebar;
            data1.End2Extenstion.Rebar = rebar;
        }
    }
}
