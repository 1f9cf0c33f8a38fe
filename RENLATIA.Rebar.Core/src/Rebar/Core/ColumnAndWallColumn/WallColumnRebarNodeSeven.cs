/*
 * Builds rebar for an XcFoundationPushBeam from one chain or from a list of chains, in curve form
 * and in shape form, using the curve exactly as the line gives it. Each Execute reverts its input
 * with XcNodeTransformUtil, builds a line, wraps it in a split-bar curve and creates the rebar.
 * The shape overloads also pass the reverted data to the base class, while the curve overloads
 * pass only the curve. The rebar is stored on End1Extenstion of a single chain, or on both ends of
 * the first chain of a list. The constructor reads the ZWT parameter.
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
    public class WallColumnRebarNodeSeven : XcBaseNode, IXcNode
    {
        /// <summary>
        /// ZWT text taken from the node info.
        /// </summary>
        private string _zwt;

        /// <summary>
        /// 构造函数
        /// </summary>
        public WallColumnRebarNodeSeven()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public WallColumnRebarNodeSeven(XcNodeInfo nodeInfo) : base(nodeInfo)
        {
            // A missing ZWT entry gives a null Value, because the default KeyValuePair holds null.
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
            // data untouched.
            XcFoundationPushBeam elem = baseElem as XcFoundationPushBeam;
            if (elem == null)
            {
                return;
            }

            XcNodeTransformUtil transformUtil = new XcNodeTransformUtil();
            // The line is built from the reverted data, while the result goes back onto data.
            RalvoZaDataForCurve newData = transformUtil.Revert(data);

            XcLine line = CreateRebarLine(newData);

            XcSplitBarCurve curve = new XcSplitBarCurve(line);
            // Only the curve is passed, with no chain data and no transform.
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
            // Reverting the whole list lets CreateRebarLine produce one line for every chain.
            List<RalvoZaDataForCurve> newDatas = transformUtil.Revert(datas);

            XcLine line = CreateRebarLine(newDatas);
            XcSplitBarCurve curve = new XcSplitBarCurve(line);
            RalvoZa rebar = CreateRebar(baseElem, curve);

            // Both ends of the caller's first chain share the rebar. An empty list throws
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
            // The reverted shape data accompanies the curve.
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
            // One rebar is created from the single curve and all the reverted shape chains.
            RalvoZa rebar = CreateRebar(baseElem, curve, newDatas);

            // The reference is written to both ends of the caller's first chain only.
            RalvoZaDataForShape data1 = datas[0];
            data1.End1Extenstion.Rebar = rebar;
            data1.End2Extenstion.Rebar = rebar;
        }
    }
}
