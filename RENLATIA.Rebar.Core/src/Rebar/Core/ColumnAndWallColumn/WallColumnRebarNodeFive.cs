/*
 * Builds one rebar for an XcFoundationPushBeam from a single curve chain or a single shape chain,
 * with no shift or transform applied to the curve. Each single-chain Execute first passes _lae and
 * the element's LaE to XcCommonUtil.UpdateNodeData. It then reverts the chain with
 * XcNodeTransformUtil. On the reverted data it turns off End2Extenstion.IsCreate and sets
 * BaseDiameter from the WLA parameter. It builds the line and creates the rebar from the curve
 * together with that data, then stores the rebar on the caller's End1Extenstion.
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
    public class WallColumnRebarNodeFive : XcBaseNode, IXcNode
    {
        /// <summary>
        /// WLA text that becomes BaseDiameter on each single-chain Execute.
        /// </summary>
        private string _wla;
        /// <summary>
        /// Passed to UpdateNodeData along with the element's LaE.
        /// </summary>
        private string _lae;

        /// <summary>
        /// 构造函数
        /// </summary>
        public WallColumnRebarNodeFive()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public WallColumnRebarNodeFive(XcNodeInfo nodeInfo) : base(nodeInfo)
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
            // Any element that is not an XcFoundationPushBeam returns at once with no rebar.
            XcFoundationPushBeam elem = baseElem as XcFoundationPushBeam;
            if (elem == null)
            {
                return;
            }

            XcCommonUtil.UpdateNodeData(this._lae, elem.LaE);


            XcNodeTransformUtil transformUtil = new XcNodeTransformUtil();
            RalvoZaDataForCurve newData = transformUtil.Revert(data);

            // Both settings go on the reverted data before CreateRebarLine reads it.
            newData.End2Extenstion.IsCreate = false;
            // The WLA text is converted to a double, then through XcConvert.ToMillimeter, and the
            // result is stored as the chain's BaseDiameter.
            newData.BaseDiameter = XcConvert.ToMillimeter(XcConvert.ToDouble(this._wla));

            XcLine line = CreateRebarLine(newData);

            XcSplitBarCurve curve = new XcSplitBarCurve(line);
            // Unlike most curve overloads, this one also hands the reverted data to CreateRebar,
            // so BaseDiameter and the End2Extenstion flag reach it.
            RalvoZa rebar = CreateRebar(baseElem, curve, newData);

            // The rebar goes on the caller's data, not on newData.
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

            // These are the same two settings as in the curve overload, applied to the reverted
            // shape data.
            newData.End2Extenstion.IsCreate = false;
            newData.BaseDiameter = XcConvert.ToMillimeter(XcConvert.ToDouble(this._wla));

            XcLine line = CreateRebarLine(newData);

            XcSplitBarCurve curve = new XcSplitBarCurve(line);
            // The reverted shape data, with its new BaseDiameter, goes to the base class.
            RalvoZa rebar = CreateRebar(baseElem, curve, newData);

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
