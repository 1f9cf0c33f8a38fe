/*
 * Builds one rebar for an XcFoundationPushBeam from a single curve chain or a single shape chain.
 * Each single-chain Execute first passes the h>LaE text and the element's LaE to
 * XcCommonUtil.UpdateNodeData. It then reverts the chain with XcNodeTransformUtil and turns off
 * End2Extenstion.IsCreate on the reverted data. Next it builds the line, wraps it in a split-bar
 * curve, shifts the curve along its direction by ZCJWZ / 304.8, and creates the rebar. The steps
 * match ColumnRebarNodeFour except for the Revert call and the End2Extenstion flag.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Geometry;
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
    public class ColumnRebarNodeThree : XcBaseNode, IXcNode
    {
        /// <summary>
        /// ZCJWZ text. It is parsed on each Execute and, divided by 304.8, becomes the shift along
        /// the line.
        /// </summary>
        private string _zcjwz;
        /// <summary>
        /// h&gt;LaE text that is handed to UpdateNodeData together with the element's LaE.
        /// </summary>
        private string _lae;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ColumnRebarNodeThree()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ColumnRebarNodeThree(XcNodeInfo nodeInfo) : base(nodeInfo)
        {
            // A missing key leaves Value null, because the default KeyValuePair holds a null
            // string. With duplicate keys, the first entry is used.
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
            // Any element that is not an XcFoundationPushBeam returns at once, with no rebar
            // created.
            XcFoundationPushBeam elem = baseElem as XcFoundationPushBeam;
            if (elem == null)
            {
                return;
            }

            XcCommonUtil.UpdateNodeData(this._lae, elem.LaE);

            XcNodeTransformUtil transformUtil = new XcNodeTransformUtil();
            // From here on, the flag, the line and the rebar are all built from newData.
            RalvoZaDataForCurve newData = transformUtil.Revert(data);

            // This must be set before CreateRebarLine reads newData. End1Extenstion keeps whatever
            // Revert produced.
            newData.End2Extenstion.IsCreate = false;

            XcLine line = CreateRebarLine(newData);
            XcSplitBarCurve curve = new XcSplitBarCurve(line);
            // For example, a ZCJWZ of 304.8 moves the curve by exactly one direction vector, and a
            // ZCJWZ of 0 leaves it in place.
            Transform transform = Transform.CreateTranslation(line.Direction * (XcConvert.ToDouble(this._zcjwz)) / 304.8);
            curve.Translate(transform);
            RalvoZa rebar = CreateRebar(baseElem, curve);
            // The rebar is recorded on the caller's data, not on newData.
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

            XcNodeTransformUtil transformUtil = new XcNodeTransformUtil();
            RalvoZaDataForShape newData = transformUtil.Revert(data);

            // As in the curve overload, the flag goes on the reverted data before the line is
            // built.
            newData.End2Extenstion.IsCreate = false;

            XcLine line = CreateRebarLine(newData);
            XcSplitBarCurve curve = new XcSplitBarCurve(line);
            Transform transform = Transform.CreateTranslation(line.Direction * (XcConvert.ToDouble(this._zcjwz)) / 304.8);
            curve.Translate(transform);
            // The shape overload passes the reverted data, including the End2Extenstion.IsCreate =
            // false setting, to the base class.
            RalvoZa rebar = base.CreateRebar(baseElem, curve, newData);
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
