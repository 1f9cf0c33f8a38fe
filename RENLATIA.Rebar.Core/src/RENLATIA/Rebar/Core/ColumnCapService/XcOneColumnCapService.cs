/*
 * Builds rebar data for a single column cap. GetRebarDatas collects X-direction bars, then
 * Y-direction bars, then stirrups, and gives every item the cap's placing type. The X and Y
 * methods each fetch the planar faces joined to the cap's line and sort center lines by whether
 * they match XcPerpendicular. They then find the face that touches that direction's reference and
 * pair a bottom line on that face with a second parallel line. Both lines go to ListCurves with
 * the plate thickness, bar geometry, reference length and node infos for that direction.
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
    public partial class XcOneColumnCapService : IXcColumnCapServiceFactory
    {
        /// <summary>
        /// The cap whose geometry and settings drive every query; it is set once by the constructor
        /// and read by each data method.
        /// </summary>
        XcOneColumnCap _xconecolumncap;
        public XcOneColumnCapService(XcOneColumnCap onecolumncap)
        {
            _xconecolumncap = onecolumncap;
        }
        
        public List<XcBaseRebarData> GetRebarDatas()
        {
            List<XcBaseRebarData> datalst = new List<XcBaseRebarData>();
            datalst.AddRange(GetOneOrderXCurveDatas());
            datalst.AddRange(GetOneOrderYCurveDatas());
            datalst.AddRange(GetOneOrderStrriupDatas());
            // XcPlying is set inside the per-item lambda, so it becomes true only when at least
            // one item was produced; with an empty list the cap is left untouched.
            datalst.ForEach(o => { _xconecolumncap.XcPlying = true; o.XcPlacingData = _xconecolumncap.XcPlacingDataType; });
            return datalst;
        }
        public List<XcBaseRebarData> GetOneOrderXCurveDatas()
        {
            List<XcBaseRebarData> datalst = new List<XcBaseRebarData>();
            // Faces are fetched again on each call; the X and Y methods share no cached geometry.
            List<PlanarFace> bottomPlanarFaces = XcSolidUtils.GetJoinPlanarFace(_xconecolumncap.Document, _xconecolumncap.XcLine, _xconecolumncap);
            List<Line> ListXLine = new List<Line>();
            List<Line> ListYLine = new List<Line>();
            (XcSolidUtils.GetCenterLineInPlanarFaceZ(_xconecolumncap.Document, _xconecolumncap.XcLine, bottomPlanarFaces)).ForEach(o =>
            {
                // Lines whose direction CheckDirection matches XcPerpendicular go to ListXLine and
                // all others go to ListYLine; this method searches only ListXLine afterwards.
                if (XcLineUtilitys.CheckDirection(o.Direction, _xconecolumncap.XcPerpendicular, 2))
                    ListXLine.Add(o);
                else
                    ListYLine.Add(o);
            }
            );

            // Takes the first joined face whose comparison with XcXReference, at
            // XcGeoConst.Precise, is anything other than Disjoint. If no face qualifies, the
            // method returns an empty list.
            PlanarFace oneXplanface = (from o in bottomPlanarFaces where (o.Contains(_xconecolumncap.XcXReference, XcGeoConst.Precise) != SetComparisonResult.Disjoint) select o).FirstOrDefault();
            if (null != oneXplanface)
            {
                XYZ returnpoint;
                // The loop count from the face's origin, normal and X vector decides below how the
                // partner line is chosen.
                int count = XcLineUtilitys.XcGetPlanarFacePlaneAnglePointLoopCount(oneXplanface.Origin, oneXplanface.Normal, oneXplanface.XVector, out returnpoint);

                // The bottom line is the first X line with both endpoints inside the chosen face.
                Line bottomlinx = (from o in ListXLine
                                   where(XcPlanarFaceEx.Contains(oneXplanface, o.GetEndPoint(0)) &&
                                    XcPlanarFaceEx.Contains(oneXplanface, o.GetEndPoint(1)))
                                   select o).FirstOrDefault();
                if (null != bottomlinx)
                {
                    Line bottomlinxlow = null;

                    // With count 2 the partner is a parallel X line of different length. With
                    // count 1 it is a parallel X line of equal length, searched only when another
                    // joined face exists. Any other count leaves no partner, and nothing is added.
                    if (2 == count)
                        bottomlinxlow = (from o in ListXLine where(XcLineUtilitys.CheckDirection(o.Direction, bottomlinx.Direction, 2) && o.Length != bottomlinx.Length) select o).FirstOrDefault();
                    else if (1 == count)
                    {
                        PlanarFace otherXplanface = (from o in bottomPlanarFaces where(!o.Equals(oneXplanface)) select o).FirstOrDefault();
                        if (null != otherXplanface)
                        bottomlinxlow = (from o in ListXLine where(XcLineUtilitys.CheckDirection(o.Direction, bottomlinx.Direction, 2) && o.Length == bottomlinx.Length) select o).FirstOrDefault();
                    }
                   
                    // ListCurves runs only when both the bottom line and its partner were found;
                    // it gets RalvoZaGeoX, the X reference length and XcXNodeInfos.
                    if (null != bottomlinxlow)
                        datalst.AddRange(ListCurves(bottomlinx, bottomlinxlow, _xconecolumncap.XcBPlateThickness, _xconecolumncap.RalvoZaGeoX, _xconecolumncap.XcXReference.Length, _xconecolumncap.XcXNodeInfos));
                }
            }

            return datalst;
        }
        /// <summary>
        /// Mirrors the X method but uses GetCenterLineInPlanarFaceY, XcYReference, RalvoZaGeoY, the
        /// Y reference length and XcYNodeInfos.
        /// </summary>
        public List<XcBaseRebarData> GetOneOrderYCurveDatas()
        {
            List<XcBaseRebarData> datalst = new List<XcBaseRebarData>();
            List<PlanarFace> bottomPlanarFaces = XcSolidUtils.GetJoinPlanarFace(_xconecolumncap.Document, _xconecolumncap.XcLine, _xconecolumncap);
            List<Line> ListXLine = new List<Line>();
            List<Line> ListYLine = new List<Line>();
            (XcSolidUtils.GetCenterLineInPlanarFaceY(_xconecolumncap.Document, _xconecolumncap.XcLine, bottomPlanarFaces)).ForEach(o =>
            {
                if (XcLineUtilitys.CheckDirection(o.Direction, _xconecolumncap.XcPerpendicular, 2))
                    ListXLine.Add(o);
                else
                    ListYLine.Add(o);
            }
            );

            PlanarFace oneYplanface = (from o in bottomPlanarFaces where (o.Contains(_xconecolumncap.XcYReference, XcGeoConst.Precise) != SetComparisonResult.Disjoint) select o).FirstOrDefault();
            if (null != oneYplanface)
            {
                XYZ returnpoint;
                int count = XcLineUtilitys.XcGetPlanarFacePlaneAnglePointLoopCount(oneYplanface.Origin, oneYplanface.Normal, oneYplanface.XVector, out returnpoint);
                // Here the bottom line comes from ListYLine, which holds the lines that do not
                // match XcPerpendicular.
                Line bottomliny = (from o in ListYLine
                                   where(XcPlanarFaceEx.Contains(oneYplanface, o.GetEndPoint(0)) &&
                                    XcPlanarFaceEx.Contains(oneYplanface, o.GetEndPoint(1)))
                                   select o).FirstOrDefault();
                if (null != bottomliny)
                {
                    Line bottomlinylow = null;

                    // The count rule is the same as for X: different length for count 2, equal
                    // length for count 1 when a second face exists.
                    if (2 == count)
                        bottomlinylow = (from o in ListYLine where(XcLineUtilitys.CheckDirection(o.Direction, bottomliny.Direction, 2) && o.Length != bottomliny.Length) select o).FirstOrDefault();
                    else if (1 == count)
                    {
                        PlanarFace otherYplanface = (from o in bottomPlanarFaces where(!o.Equals(oneYplanface)) select o).FirstOrDefault();
                        if (null != otherYplanface)
                        bottomlinylow = (from o in ListYLine where(XcLineUtilitys.CheckDirection(o.Direction, bottomliny.Direction, 2) && o.Length == bottomliny.Length) select o).FirstOrDefault();
                    }
                       
                    if (null != bottomlinylow)
                        datalst.AddRange(ListCurves(bottomliny, bottomlinylow, _xconecolumncap.XcBPlateThickness, _xconecolumncap.RalvoZaGeoY, _xconecolumncap.XcYReference.Length, _xconecolumncap.XcYNodeInfos));
                }
                    
            }
            return datalst;
        }

    }
}
