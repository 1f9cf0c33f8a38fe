/*
 * Gathers rebar data for a two-region plate in six stages: first-order X, Y and stirrups, then
 * second-order X, Y and stirrups. Each result item gets the plate's placing type. ProcessNode
 * derives an anchorage length from a stored node setting and the bar's bend geometry. ListCurves
 * turns a center line and that length into a straight bar with a vertical leg. The stirrup and
 * second-order stages shown here return empty lists.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using RENLATIA.Common.Basal;
using RENLATIA.Common.Revit;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Common.RevitEx;
using RENLATIA.Rebar.Model.Column;
using RENLATIA.Rebar.Model.ColumnCap;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.ColumnCapService
{
    public partial class XcTwoPlateService : IXcColumnCapServiceFactory
    {
        XcTwoPlate _xctwoplate;
        public XcTwoPlateService(XcTwoPlate columncap)
        {
            _xctwoplate = columncap;
        }
        XYZ OnexDirection, OneyDirection, TwoxDirection, TwoyDirection;

        public List<XcBaseRebarData> GetRebarDatas()
        {
            List<XcBaseRebarData> datalst = new List<XcBaseRebarData>();
            datalst.AddRange(GetOneOrderXDatas());
            datalst.AddRange(GetOneOrderYDatas());
            datalst.AddRange(GetOneOrderStirrupDatas());
            datalst.AddRange(GetTwoOrderXDatas());
            datalst.AddRange(GetTwoOrderYDatas());
            datalst.AddRange(GetTwoOrderStirrupDatas());
            datalst.ForEach(o => { _xctwoplate.XcPlying = true; o.XcPlacingData = _xctwoplate.XcPlacingDataType; });
            return datalst;
        }
        public double ProcessNode(XcNodeItems nodeinfos, string nodeeditname, string keydcri, RalvoZaGeo rebargeo)
        {
            double hookLen = 0;
            XcNodeInfo nodeinfo = nodeinfos.XcNodeInfos.Where(o => o.NodeName == nodeeditname).FirstOrDefault();
            if (null != nodeinfo)
            {
                KeyValuePair<string, string> kvp = nodeinfo.ListNodeSave.Where(o => o.Key == keydcri).FirstOrDefault();
                hookLen = Convert.ToDouble(kvp.Value);
                if (rebargeo.Geostr.Contains("L"))
                {
                    hookLen += rebargeo.BendingLenght;
                }
                else if (rebargeo.Geostr.Contains("R"))
                {
                    hookLen += rebargeo.BendingRadius + rebargeo.BendingLenght;
                }
            }
            return hookLen;
        }
        /// <summary>
        /// The first segment copies the center line, and the second rises from its end point by
        /// hookLen along global Z, whatever the bar's own direction. A negative hookLen points the
        /// leg downward.
        /// </summary>
        public List<Curve> ListCurves(RalvoZaGeo rebargeo, Line centerLine, double hookLen)
        {
            //获取锚固端长度
            return new List<Curve>()
            {
                Line.CreateBound(centerLine.GetEndPoint(0),centerLine.GetEndPoint(1)),
                Line.CreateBound(centerLine.GetEndPoint(1),centerLine.GetEndPoint(1) + hookLen * XYZ.BasisZ),
            };
        }

        public List<XcBaseRebarData> GetOneOrderStirrupDatas()
        {
            return new List<XcBaseRebarData>();
        }

        public List<XcBaseRebarData> GetTwoOrderXDatas()
        {
            List<XcBaseRebarData> datalst = new List<XcBaseRebarData>();
            return datalst;
        }
        public List<XcBaseRebarData> GetTwoOrderYDatas()
        {
            List<XcBaseRebarData> datalst = new List<XcBaseRebarData>();
            return datalst;
        }
        public List<XcBaseRebarData> GetTwoOrderStirrupDatas()
        {
            List<XcBaseRebarData> datalst = new List<XcBaseRebarData>();
            return datalst;
        }
    }
}
