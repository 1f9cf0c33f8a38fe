/*
 * Creates column and wall bars without changing their shape. Curve data gets its wall id and is
 * saved with ForSaveRebarInfo, then created by XcColumnRebarService, one item at a time for lists.
 * A single shape is created after its YVec is normalized, and a list of shapes is ignored.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Common.Revit.Service;
using RENLATIA.Common.Revit.Wrapper;
using RENLATIA.Rebar.Service;
using RENLATIA.Rebar.UI.Model;
using RENLATIA.Rebar.Model;

namespace RENLATIA.Rebar.Core.ColumnAndWallColumn
{
    public class ZwtPlainNode : XcBaseNode, IXcNode
    {
        public ZwtPlainNode() { }
        public ZwtPlainNode(XcNodeInfo nodeInfo) : base(nodeInfo) { }

        /// <summary>
        ///     执行
        /// </summary>
        public void Execute(XcBaseElem baseElem, RalvoZaDataForCurve data)
        {
            // WallId is set before saving so that the saved record carries it.
            data.WallId = baseElem.WallId;
            ForSaveRebarInfo(baseElem, data);
            XcColumnRebarService rebarSvc = new XcColumnRebarService();
            rebarSvc.CreateRebar(data);
        }

        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForCurve> datas)
        {
            foreach (RalvoZaDataForCurve data in datas)
            {
                Execute(baseElem, data);
            }
        }

        public void Execute(XcBaseElem baseElem, RalvoZaDataForShape data)
        {
            // The only change made to shape data; it is then wrapped in a one-item list for saving
            // and creation.
            data.YVec = data.YVec.Normalize();
            List<RalvoZaDataForShape> datas = new List<RalvoZaDataForShape>() { data };
            ForSaveRebarInfo(baseElem, datas);
            XcColumnRebarService rebarSvc = new XcColumnRebarService();
            rebarSvc.CreateRebar(datas);
        }

        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForShape> datas) { return; }
    }
}
