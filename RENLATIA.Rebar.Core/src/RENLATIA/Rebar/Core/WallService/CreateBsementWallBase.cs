using System.Collections.Generic;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.ElemData;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.Rebar.Core.WallService
{
    /// <summary>
    /// Base of the basement-wall bar services: the wall and its bar info, the outer (A) and inner
    /// (C) vertical bar lines and bar parameters drawn from them, and the horizontal bars, ties,
    /// strengthening and top bars. The wall runs along its location line from the base height of
    /// its bar info (BottomHeight, mm) up its unconnected height, as thick as the info's Width
    /// (mm); its outer face lies left of the line's direction seen from above, and the bars keep
    /// the wall's cover (XcWallRebarNormalService.DefaultCover where it gives none) from its faces.
    /// </summary>
    public abstract class CreateBsementWallBase
    {
        protected readonly XcBaseWall baseWall;

        protected readonly BasementWallRebar objBseWallRebar;

        /// <summary>
        /// The bar parameters: a straight wall has one bar line, so one set.
        /// </summary>
        protected readonly XcWallFinalParameter xcWallFinalParameter = new XcWallFinalParameter();

        /// <summary>
        /// The outer (A) and inner (C) vertical bar lines at the wall's start, from its bottom to its
        /// top, within the cover.
        /// </summary>
        protected readonly Line rebarLineA, rebarLineC;

        /// <summary>
        /// The middle of the wall's bottom at its start, the direction along the wall and the outward one.
        /// </summary>
        protected readonly XYZ origin, wallDirection, outerDirection;

        /// <summary>
        /// The wall's length, height, thickness and cover, in feet.
        /// </summary>
        protected readonly double length, height, width, cover;

        protected CreateBsementWallBase(XcBaseWall baseWall)
        {
            this.baseWall = baseWall;
            objBseWallRebar = baseWall.BasementWallRebar;
            xcWallFinalParameter.LstParameters.Add(new XcFinalParameter(objBseWallRebar));
            Curve line = baseWall.LocationLine;
            double bottom = objBseWallRebar.BottomHeight.MmToFeet();
            XYZ start = line.GetEndPoint(0), end = line.GetEndPoint(1);
            origin = new XYZ(start.X, start.Y, bottom);
            XYZ along = new XYZ(end.X, end.Y, bottom) - origin;
            length = along.GetLength();
            wallDirection = along.Normalize();
            outerDirection = XYZ.BasisZ.CrossProduct(wallDirection);
            height = baseWall.Gemotry.Height;
            width = objBseWallRebar.Width.MmToFeet();
            cover = (baseWall.Cover > 0 ? baseWall.Cover : XcWallRebarNormalService.DefaultCover).MmToFeet();
            rebarLineA = VerticalLine(1);
            rebarLineC = VerticalLine(-1);
        }

        /// <summary>
        /// The bar parameters of the wall's bar lines (the first set, for a straight wall).
        /// </summary>
        protected XcFinalParameter Parameter => xcWallFinalParameter.LstParameters[0];

        /// <summary>
        /// All the wall's bar data.
        /// </summary>
        public abstract List<XcBaseRebarData> GetRebarDatas();

        /// <summary>
        /// The angles the bar line turns: a wall's location line is one straight line, so none of
        /// its bar lines turns, and every line takes the first parameter set.
        /// </summary>
        internal int EngineelJudgeDoubleAngle(Curve rebarLine)
        {
            return 0;
        }

        /// <summary>
        /// A point of the outer (side 1) or inner (side -1) bar face, a cover from the wall's start,
        /// moved inset inward, at the elevation above the wall's bottom.
        /// </summary>
        protected XYZ FacePoint(int side, double inset, double elevation)
        {
            return origin + wallDirection * cover + outerDirection * side * (width / 2 - cover - inset) + XYZ.BasisZ * elevation;
        }

        private Line VerticalLine(int side)
        {
            return Line.CreateBound(FacePoint(side, 0, cover), FacePoint(side, 0, height - cover));
        }

        /// <summary>
        /// Adds one bar set: bars along the line (and the curves after it), laid along the normal
        /// over arrayLength, as many as the bar's spacing gives (XcRebarDataUtilitys.GetCount) or,
        /// with no spacing, its count. Nothing is added where the bar is null (its text is empty).
        /// </summary>
        protected void AddRebar(List<XcBaseRebarData> lstResult, string name, RalvoZaGeo bar, XYZ normal, double arrayLength, Line line, params Curve[] more)
        {
            if (bar == null)
            {
                return;
            }
            int count = bar.Spacing > 0 ? XcRebarDataUtilitys.GetCount(arrayLength, bar.Spacing.MmToFeet()) : bar.Number;
            RalvoZaDataForShape data = XcRebarDataUtilitys.CreateBars(name, bar, baseWall.Id, line.GetEndPoint(0), line.GetEndPoint(1), normal, count, arrayLength);
            data.RebarProfile.AddRange(more);
            lstResult.Add(data);
        }

        /// <summary>
        /// Horizontal bars on both faces, inside the vertical bars, along the wall, laid from its
        /// bottom to its top.
        /// </summary>
        protected void GetHorRebarData(List<XcBaseRebarData> lstResult)
        {
            foreach (int side in new[] { 1, -1 })
            {
                RalvoZaGeo vertical = side == 1 ? Parameter.OuterRebar : Parameter.InnerRebar;
                double inset = (vertical?.Diameter ?? 0).MmToFeet();
                XYZ start = FacePoint(side, inset, cover);
                AddRebar(lstResult, "水平筋", Parameter.HorRebar, XYZ.BasisZ, height - 2 * cover, Line.CreateBound(start, start + wallDirection * (length - 2 * cover)));
            }
        }

        /// <summary>
        /// Ties from the outer to the inner vertical bars, a row along the wall at each spacing from
        /// the wall's bottom to its top.
        /// </summary>
        protected void GetLacingWireData(List<XcBaseRebarData> lstResult)
        {
            if (Parameter.LacingWire == null)
            {
                return;
            }
            int rows = XcRebarDataUtilitys.GetCount(height - 2 * cover, Parameter.LacingWire.Spacing.MmToFeet());
            double rowSpace = rows > 1 ? (height - 2 * cover) / (rows - 1) : 0;
            for (int i = 0; i < rows; i++)
            {
                double elevation = cover + i * rowSpace;
                AddRebar(lstResult, "拉钩筋", Parameter.LacingWire, wallDirection, length - 2 * cover, Line.CreateBound(FacePoint(1, 0, elevation), FacePoint(-1, 0, elevation)));
            }
        }

        /// <summary>
        /// Strengthening bars at the wall's bottom and top bars at its top: along the wall, laid from
        /// the outer face to the inner one.
        /// </summary>
        protected void GetAttachAndTopRebarData(List<XcBaseRebarData> lstResult)
        {
            AddAlongWall(lstResult, "加固钢筋", Parameter.AttachRebar, cover);
            AddAlongWall(lstResult, "顶筋", Parameter.TopRebar, height - cover);
        }

        private void AddAlongWall(List<XcBaseRebarData> lstResult, string name, RalvoZaGeo bar, double elevation)
        {
            XYZ start = FacePoint(1, 0, elevation);
            AddRebar(lstResult, name, bar, -outerDirection, width - 2 * cover, Line.CreateBound(start, start + wallDirection * (length - 2 * cover)));
        }
    }
}
