/*
 * Builds one rebar for an XcFoundationPushBeam from a single chain, given either as curve data or
 * as shape data, and records the rebar on that chain's End1Extenstion. The constructor reads the
 * ZCJWZ and h>LaE parameters from the node info. Each single-chain Execute first passes the h>LaE
 * text and the element's LaE to XcCommonUtil.UpdateNodeData. It then builds a line from the chain
 * and wraps it in a split-bar curve. It shifts that curve along the line direction by the ZCJWZ
 * value and lets the base class create the rebar. Unlike ColumnRebarNodeThree, the chain is used
 * as given, with no XcNodeTransformUtil.Revert step.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Geometry;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Factory.Rebar.Resource;
using RENLATIA.Rebar.Core.Node;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Model.Column;
using RENLATIA.Rebar.UI.Model;


namespace RENLATIA.Rebar.Core.ColumnAndWallColumn
{
    public class ColumnRebarNodeFour : XcBaseNode, IXcNode
    {
        /// <summary>
        /// ZCJWZ text. It is parsed on each Execute and divided by 304.8 before it is used as the
        /// shift along the line.
        /// </summary>
        private string _zcjwz;
        private string _lae;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ColumnRebarNodeFour()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ColumnRebarNodeFour(XcNodeInfo nodeInfo) : base(nodeInfo)
        {
            // KeyValuePair is a struct, so when no entry has this key FirstOrDefault returns a
            // default pair whose Value is null. When the key appears more than once, the first
            // entry wins.
            KeyValuePair<string, string> para = NodeInfo.XcNodeParaList.FirstOrDefault(o => o.Key == "ZCJWZ");
            this._zcjwz = para.Value;

            para = NodeInfo.XcNodeParaList.FirstOrDefault(o => o.Key == "h>LaE");
            this._lae = para.Value;
        }

        /// <summary>
        /// 创建单一钢筋链
        /// </summary>
        /// <param name="data"></param>
        public void Execute(XcBaseElem baseElem, RalvoZaDataForCurve data)
        {
            XcFoundationPushBeam elem = baseElem as XcFoundationPushBeam;
            // If the element is not an XcFoundationPushBeam, the method returns without creating a
            // rebar and leaves data untouched.
            if (elem == null)
            {
                return;
            }

            // This runs before the line is built, with the node's h>LaE text and the element's
            // LaE.
            XcCommonUtil.UpdateNodeData(this._lae, elem.LaE);

            XcLine line = CreateRebarLine(data);
            XcSplitBarCurve curve = new XcSplitBarCurve(line);
            // The shift is the direction vector times ZCJWZ / 304.8. For example, a ZCJWZ of 609.6
            // gives 609.6 / 304.8 = 2, which is two feet in Revit's internal unit when the
            // direction has unit length.
            Transform transform = Transform.CreateTranslation(line.Direction * (XcConvert.ToDouble(this._zcjwz)) / 304.8);
            curve.Translate(transform);
            // Only the curve reaches the base class in the curve-data overload.
            RalvoZa rebar = base.CreateRebar(baseElem, curve);
            data.End1Extenstion.Rebar = rebar;
        }

        /// <summary>
        /// 创建多钢筋链
        /// </summary>
        /// <param name="datas"></param>
        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForCurve> datas)
        {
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

            XcCommonUtil.UpdateNodeData(this._lae, elem.LaE);

            XcLine line = CreateRebarLine(data);
            XcSplitBarCurve curve = new XcSplitBarCurve(line);
            Transform transform = Transform.CreateTranslation(line.Direction * (XcConvert.ToDouble(this._zcjwz)) / 304.8);
            curve.Translate(transform);
            // The shape overload also passes data, as given, to the base class.
            RalvoZa rebar = CreateRebar(baseElem, curve, data);
            data.End1Extenstion.Rebar = rebar;
        }

        /// <summary>
        /// 创建多钢筋链
        /// </summary>
        /// <param name="datas"></param>
        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForShape> datas)
        {
        }
    }
}
