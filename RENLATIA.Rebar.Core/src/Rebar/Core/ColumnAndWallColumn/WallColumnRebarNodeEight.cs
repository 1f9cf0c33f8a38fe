/*
 * Builds rebar for an XcFoundationPushBeam from one chain or from a list of chains, in curve form
 * and in shape form. The steps and their order are the same as in ColumnRebarNodeSix. It reverts
 * the input with XcNodeTransformUtil, builds a line, wraps it in a split-bar curve and transforms
 * it with the values from CreateCurveTransform through TransformCurveForDwg. It then creates the
 * rebar and records it on the caller's data. A single chain gets the rebar on End1Extenstion,
 * while for a list both ends of the first chain get it.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Geometry;
using RENLATIA.Common.Revit.Model.GlobalManipulation;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Core.ConnectedPileFactory;
using RENLATIA.Rebar.Core.Node;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Model.Column;
using RENLATIA.Rebar.UI.Model;
using RENLATIA.Rebar.UI.Utils;


namespace RENLATIA.Rebar.Core.ColumnAndWallColumn
{
    public class WallColumnRebarNodeEight : XcBaseNode, IXcNode
    {
        /// <summary>
        /// ZWT text, read from the node info by the constructor.
        /// </summary>
        private string _zwt;
        private string _lae;

        /// <summary>
        /// 构造函数
        /// </summary>
        public WallColumnRebarNodeEight()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public WallColumnRebarNodeEight(XcNodeInfo nodeInfo) : base(nodeInfo)
        {
            // A missing ZWT entry yields a default pair, so _zwt is null. When ZWT appears more
            // than once, the first entry wins.
            KeyValuePair<string, string> para = NodeInfo.XcNodeParaList.FirstOrDefault(o => o.Key == "ZWT");
            this._zwt = para.Value;
        }

        /// <summary>
        /// 创建单一钢筋链
        /// </summary>
        /// <param name="data"></param>
        public void Execute(XcBaseElem baseElem, RalvoZaDataForCurve data)
        {
            // Any element that is not an XcFoundationPushBeam returns with no rebar and leaves
            // data unchanged.
            XcFoundationPushBeam elem = baseElem as XcFoundationPushBeam;
            if (elem == null)
            {
                return;
            }

           
            XcNodeTransformUtil transformUtil = new XcNodeTransformUtil();
            // The line and the transform come from the reverted data, while the rebar reference is
            // written to the original data.
            RalvoZaDataForCurve newData = transformUtil.Revert(data);

            XcLine line = CreateRebarLine(newData);
            XcSplitBarCurve curve = new XcSplitBarCurve(line);


            // The three out values must be computed before TransformCurveForDwg, which takes all
            // of them.
            CreateCurveTransform(newData, out Transform trans, out double curveLength, out XYZ point);
            curve.TransformCurveForDwg(trans, curveLength, point);
            
            // Only the transformed curve goes to the base class in the curve overload.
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
            // The whole list is reverted together, so the line spans every chain.
            List<RalvoZaDataForCurve> newDatas = transformUtil.Revert(datas);

            XcLine line = CreateRebarLine(newDatas);
            XcSplitBarCurve curve = new XcSplitBarCurve(line);
            
            CreateCurveTransform(newDatas, out Transform trans, out double curveLength, out XYZ point);
            // The single curve for the list is transformed once, before the rebar is made.
            curve.TransformCurveForDwg(trans, curveLength, point);
            
            RalvoZa rebar = CreateRebar(baseElem, curve);

            // Both ends of the caller's first chain get the one rebar. An empty list throws
            // ArgumentOutOfRangeException on this index, unless an earlier call has already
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
            // The reverted shape data is used for the line, the transform and the rebar.
            RalvoZaDataForShape newData = transformUtil.Revert(data);

            XcLine line = CreateRebarLine(newData);
            XcSplitBarCurve curve = new XcSplitBarCurve(line);
            
            CreateCurveTransform(newData, out Transform trans, out double curveLength, out XYZ point);
            curve.TransformCurveForDwg(trans, curveLength, point);
           
            // The shape overload passes the reverted data along with the curve.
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
            // The reverted list supplies the line, the transform values and the data passed to
            // CreateRebar.
            List<RalvoZaDataForShape> newDatas = transformUtil.Revert(datas);

            XcLine line = CreateRebarLine(newDatas);
            XcSplitBarCurve curve = new XcSplitBarCurve(line);
            
            CreateCurveTransform(newDatas, out Transform trans, out double curveLength, out XYZ point);
            curve.TransformCurveForDwg(trans, curveLength, point);
            
            // One rebar is created for all the reverted shape chains.
            RalvoZa rebar = CreateRebar(baseElem, curve, newDatas);

            // The reference goes on the caller's first chain, at both ends. Later chains in datas
            // are not touched.
            RalvoZaDataForShape data1 = datas[0];
            data1.End1Extenstion.Rebar = rebar;
            data1.End2Extenstion.Rebar = rebar;
        }
    }
}
