/*
 * Builds rebar for an XcFoundationPushBeam from one chain or from a list of chains, in curve form
 * and in shape form, with no shift or transform of the curve. Each Execute reverts its input
 * through XcNodeTransformUtil, builds a line, wraps it in a split-bar curve and creates the rebar.
 * The shape overloads also give the reverted data to the base class. The rebar is stored on the
 * caller's objects: on End1Extenstion for a single chain, or on both ends of the first chain for a
 * list. The constructor reads the ZWT parameter.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Geometry;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Core.ConnectedPileFactory;
using RENLATIA.Rebar.Core.Node;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Model.Column;
using RENLATIA.Rebar.UI.Model;
using RENLATIA.Rebar.UI.Utils;


namespace RENLATIA.Rebar.Core.ColumnAndWallColumn
{
    public class WallColumnRebarNodeSix : XcBaseNode, IXcNode
    {
        /// <summary>
        /// ZWT text read by the constructor.
        /// </summary>
        private string _zwt;

        /// <summary>
        /// 构造函数
        /// </summary>
        public WallColumnRebarNodeSix()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public WallColumnRebarNodeSix(XcNodeInfo nodeInfo) : base(nodeInfo)
        {
            // If no ZWT entry exists, the default KeyValuePair leaves _zwt null. With duplicate
            // keys, the first entry wins.
            KeyValuePair<string, string> para = NodeInfo.XcNodeParaList.FirstOrDefault(o => o.Key == "ZWT");
            this._zwt = para.Value;
        }

        /// <summary>
        /// 创建单一钢筋链
        /// </summary>
        /// <param name="data"></param>
        public void Execute(XcBaseElem baseElem, RalvoZaDataForCurve data)
        {
            // Any element that is not an XcFoundationPushBeam ends the call before anything is
            // created.
            XcFoundationPushBeam elem = baseElem as XcFoundationPushBeam;
            if (elem == null)
            {
                return;
            }

            XcNodeTransformUtil transformUtil = new XcNodeTransformUtil();
            // All later steps use the reverted data. Only the rebar reference returns to data.
            RalvoZaDataForCurve newData = transformUtil.Revert(data);

            XcLine line = CreateRebarLine(newData);

            XcSplitBarCurve curve = new XcSplitBarCurve(line);
            // The curve overload gives the base class the curve alone.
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
            // The list is reverted together, so one line and one rebar cover all chains.
            List<RalvoZaDataForCurve> newDatas = transformUtil.Revert(datas);

            XcLine line = CreateRebarLine(newDatas);
            XcSplitBarCurve curve = new XcSplitBarCurve(line);
            RalvoZa rebar = CreateRebar(baseElem, curve);

            // Both ends of the caller's first chain get the rebar. An empty list throws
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
            RalvoZaDataForShape newData = transformUtil.Revert(data);

            XcLine line = CreateRebarLine(newData);

            XcSplitBarCurve curve = new XcSplitBarCurve(line);
            // The reverted shape data is passed along with the curve.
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

            XcLine line = CreateRebarLine(newDatas);
            XcSplitBarCurve curve = new XcSplitBarCurve(line);
            // The single curve and every reverted shape chain go to the base class.
            RalvoZa rebar = CreateRebar(baseElem, curve, newDatas);

            // Only the caller's first chain records the rebar, at both of its ends.
            RalvoZaDataForShape data1 = datas[0];
            data1.End1Extenstion.Rebar = rebar;
            data1.End2Extenstion.Rebar = rebar;
        }
    }
}
