/*
 * Builds one rebar for an XcFoundationPushBeam from a single curve chain or a single shape chain.
 * The curve is used as the line gives it, with no shift or transform. Each single-chain Execute
 * first passes _lae and the element's LaE to XcCommonUtil.UpdateNodeData. It then reverts the
 * chain with XcNodeTransformUtil, disables End2Extenstion.IsCreate and sets BaseDiameter from WLA
 * on the reverted data. After that it builds the line and creates the rebar from the curve and
 * that data. The rebar is stored on the caller's End1Extenstion.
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
    public class WallColumnRebarNodeFour : XcBaseNode, IXcNode
    {
        /// <summary>
        /// WLA text, parsed on each single-chain Execute into BaseDiameter.
        /// </summary>
        private string _wla;
        /// <summary>
        /// Handed to UpdateNodeData together with the element's LaE.
        /// </summary>
        private string _lae;

        /// <summary>
        /// 构造函数
        /// </summary>
        public WallColumnRebarNodeFour()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public WallColumnRebarNodeFour(XcNodeInfo nodeInfo) : base(nodeInfo)
        {
            // If there is no WLA entry, the default pair supplies a null Value.
            KeyValuePair<string, string> para = NodeInfo.XcNodeParaList.FirstOrDefault(o => o.Key == "WLA");
            this._wla = para.Value;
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
            RalvoZaDataForCurve newData = transformUtil.Revert(data);

            // This must be set on newData before CreateRebarLine and CreateRebar read it.
            // End1Extenstion is left as Revert produced it.
            newData.End2Extenstion.IsCreate = false;
            // The WLA text is parsed, passed through XcConvert.ToMillimeter and stored as
            // BaseDiameter.
            newData.BaseDiameter = XcConvert.ToMillimeter(XcConvert.ToDouble(this._wla));

            XcLine line = CreateRebarLine(newData);

            XcSplitBarCurve curve = new XcSplitBarCurve(line);
            // The reverted curve data is passed along too, carrying the new BaseDiameter.
            RalvoZa rebar = CreateRebar(baseElem, curve, newData);

            // The caller's data receives the rebar reference.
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

            // As in the curve overload, the flag and BaseDiameter go on the reverted data before
            // the line is built.
            newData.End2Extenstion.IsCreate = false;
            newData.BaseDiameter = XcConvert.ToMillimeter(XcConvert.ToDouble(this._wla));

            XcLine line = CreateRebarLine(newData);

            XcSplitBarCurve curve = new XcSplitBarCurve(line);
            // The reverted shape data goes to the base class with the curve.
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
