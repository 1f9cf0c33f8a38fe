/*
 * Produces rebar data for a single plate. GetRebarDatas joins X, Y and stirrup data from the
 * wrapped XcOnePlate in that order. It sets the plate's XcPlying when any item exists and copies
 * the plate's placing type onto every item.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using RENLATIA.Common.Basal;
using RENLATIA.Common.Revit;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Common.RevitEx;
using RENLATIA.Rebar.Model.Column;
using RENLATIA.Rebar.Model.ColumnCap;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.ColumnCapService
{
    public partial class XcOnePlateService : IXcColumnCapServiceFactory
    {
        XcOnePlate _xconeplate;

        public XcOnePlateService(XcOnePlate columncap)
        {
            _xconeplate = columncap;
        }

    
        public List<XcBaseRebarData> GetRebarDatas()
        {
            List<XcBaseRebarData> datalst = new List<XcBaseRebarData>();
            datalst.AddRange(GetOneOrderXDatas());
            datalst.AddRange(GetOneOrderYDatas());
            datalst.AddRange(GetOneOrderStirrupDatas());
            datalst.ForEach(o => { _xconeplate.XcPlying = true; o.XcPlacingData = _xconeplate.XcPlacingDataType; });
            return datalst;
        }
        /// <summary>
        /// The result is one straight segment rebuilt from the center line's two endpoints, with no
        /// hook or bend segment added.
        /// </summary>
        public List<Curve> ListCurves(RalvoZaGeo rebargeo, Line centerLine)
        {
            return new List<Curve>()
            {
                Line.CreateBound(centerLine.GetEndPoint(0),centerLine.GetEndPoint(1))
            };
        }

    }
}
