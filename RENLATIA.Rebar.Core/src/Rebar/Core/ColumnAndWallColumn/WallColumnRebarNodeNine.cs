/*
 * Builds rebar for an XcFoundationPushBeam from one chain or from a list of chains, in curve form
 * and in shape form. There is no shift and no CreateCurveTransform step. Each Execute reverts its
 * input with XcNodeTransformUtil, builds a line, wraps it in a split-bar curve and creates the
 * rebar directly from it. Before the line is built, the list-of-shapes overload copies the first
 * reverted chain's FacePlanePos onto every reverted chain. The rebar is stored on End1Extenstion
 * of a single chain, or on both ends of the first chain of a list.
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
    public class WallColumnRebarNodeNine : XcBaseNode, IXcNode
    {
        /// <summary>
        /// ZWT text, read by the constructor.
        /// </summary>
        private string _zwt;
        private string _lae;

        /// <summary>
        /// 构造函数
        /// </summary>
        public WallColumnRebarNodeNine()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public WallColumnRebarNodeNine(XcNodeInfo nodeInfo) : base(nodeInfo)
        {
            // A missing ZWT entry leaves _zwt null, because the default KeyValuePair has a null
            // Value.
            KeyValuePair<string, string> para = NodeInfo.XcNodeParaList.FirstOrDefault(o => o.Key == "ZWT");
            this._zwt = para.Value;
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
            // The line comes from the reverted data. The rebar is recorded on the original data.
            RalvoZaDataForCurve newData = transformUtil.Revert(data);

            XcLine line = CreateRebarLine(newData);
            XcSplitBarCurve curve = new XcSplitBarCurve(line);

            // The untransformed curve is passed on, with no chain data.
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
            // The list is reverted as a whole, so one line covers every chain.
            List<RalvoZaDataForCurve> newDatas = transformUtil.Revert(datas);

            XcLine line = CreateRebarLine(newDatas);
            XcSplitBarCurve curve = new XcSplitBarCurve(line);
            
            RalvoZa rebar = CreateRebar(baseElem, curve);

            // Both ends of the caller's first chain get the one rebar. An empty list throws
            // ArgumentOutOfRangeException here, unless an earlier call has already failed.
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
            RalvoZaDataForShape newData = transformUtil.Revert(data);
            
            XcLine line = CreateRebarLine(newData);
            XcSplitBarCurve curve = new XcSplitBarCurve(line);
            
            // The shape overload passes the reverted data with the curve.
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
            List<RalvoZaDataForShape> newDatas = transformUtil.Revert(datas);

            // Every chain's FacePlanePos is set to the first chain's, and the first chain assigns
            // to itself. The alignment must happen before CreateRebarLine reads the chains. An
            // empty reverted list skips the loop, so newDatas[0] is never read here.
            foreach (RalvoZaDataForShape newData in newDatas)
            {
                newData.FacePlanePos = newDatas[0].FacePlanePos;
            }
            XcLine line = CreateRebarLine(newDatas);
            XcSplitBarCurve curve = new XcSplitBarCurve(line);
            
            // The base class receives the aligned reverted chains.
            RalvoZa rebar = CreateRebar(baseElem, curve, newDatas);

            // The rebar goes on both ends of the caller's first chain. The other chains are not
            // touched.
            RalvoZaDataForShape data1 = datas[0];
            data1.End1Extenstion.Rebar = rebar;
            data1.End2Extenstion.Rebar = rebar;
        }
    }
}
