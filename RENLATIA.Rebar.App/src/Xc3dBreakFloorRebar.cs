using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using RENLATIA.Common.Helper;
using RENLATIA.Common.Revit;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Common.Revit.SelectFilters;
using RENLATIA.Rebar.Core;
using RENLATIA.Rebar.Core.BreakFloor;
using RENLATIA.Rebar.Core.SlabService;
using RENLATIA.Rebar.Factory;
using RENLATIA.Rebar.Model.BreakFloor;
using RENLATIA.Rebar.UI.ElemData;
using RENLATIA.Rebar.UI.ElemData.Model;
using RENLATIA.Rebar.UI.View;
using Floor = Autodesk.Revit.DB.Floor;
using WallGeo = RENLATIA.Rebar.Core.BreakFloor.RalvoZaGeo;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.Rebar.App
{
    /// <summary>
    /// Floor helpers for slab break bars; a static class, so it holds only static members.
    /// </summary>
    public static class FloorFunction
    {
        /// <summary>
        /// The horizontal direction across the wall toward the middle of the upper floor.
        /// </summary>
        public static XYZ GetBreakFloorDirection(Wall wall, Element upFloor)
        {
            Curve line = ((LocationCurve)wall.Location).Curve;
            XYZ normal = XYZ.BasisZ.CrossProduct((line.GetEndPoint(1) - line.GetEndPoint(0)).Normalize());
            BoundingBoxXYZ box = upFloor.get_BoundingBox(null);
            return ((box.Min + box.Max) / 2 - line.GetEndPoint(0)).DotProduct(normal) < 0 ? -normal : normal;
        }

        /// <summary>
        /// The break-floor inputs of the wall between the floors, from their geometry and the wall's
        /// bar texts (covers where the elements give none: the wall's and the slab's defaults), and
        /// the wall's geometry (GetRebarGeo) with the offset that carries the start points taken from
        /// the wall's top (DisToBeamTopX) into the lower floor. The vertical bars' spacing serves the
        /// wall and the floors. The wall's bars, a cover and half a spacing in, are as many as fit
        /// within its length less its cover (XcRebarDataUtilitys.GetFitCount) and run up its height
        /// within the cover; ties go across it within the cover. The lower floor's bars lie at its top
        /// less its cover: its longitudinal bars from its far edge plus the cover and the wall's
        /// thickness (the lower layer's spread bars start that thickness further out) to its near
        /// edge less the cover, as many along the wall as fit over the floor from half a spacing in;
        /// its spread bars laid from there toward the wall, as many as fit over that length. The upper
        /// floor's bars go over its length (XcRebarDataUtilitys.GetCount), its spread bars laid back
        /// toward the wall; the floors' longitudinal bars are staggered by one spacing.
        /// </summary>
        public static XcBaseOneWallRebar GetOneWallRebar(Document doc, Wall wall, Element upFloor, Element downFloor, XcUIWall wallRebar, out WallGeo geo)
        {
            XYZ direction = GetBreakFloorDirection(wall, upFloor);
            var wallInfo = new XcWallInfo(doc, wall, direction);
            var upFloorInfo = new XcFloorInfo(doc, upFloor, direction);
            var downFloorInfo = new XcFloorInfo(doc, downFloor, direction);
            if (wallInfo.Cover <= 0)
            {
                wallInfo.Cover = XcWallRebarNormalService.DefaultCover.MmToFeet();
            }
            foreach (XcFloorInfo floorInfo in new[] { upFloorInfo, downFloorInfo }.Where(o => o.Cover <= 0))
            {
                floorInfo.Cover = XcSlabRebarNormalService.DefaultCover.MmToFeet();
            }
            double space = XcRebarDataUtilitys.GetSpacedRebarGeo(wallRebar.VerRebar).Spacing.MmToFeet();
            int alongWall = XcRebarDataUtilitys.GetFitCount(wallInfo.wallLength - 2 * wallInfo.Cover - space / 2, space);
            geo = GetRebarGeo(wallInfo, direction);
            // The lower floor's top face across the wall and along it, and its top, from the middle of the wall's bottom.
            XYZ origin = geo.BottomCenterPoint;
            List<XYZ> corners = downFloorInfo.GetFloorVertex(doc, downFloor);
            List<double> across = corners.Select(o => (o - origin).DotProduct(direction)).ToList();
            List<double> along = corners.Select(o => (o - origin).DotProduct(wallInfo.wallDirection)).ToList();
            double downCover = downFloorInfo.Cover, downStart = across.Min() + downCover + wallInfo.wallWidth, downLength = across.Max() - downCover - downStart;
            double alongStart = along.Min() + space / 2, downTop = downFloor.get_BoundingBox(null).Max.Z - origin.Z - downCover;
            int downSpread = XcRebarDataUtilitys.GetFitCount(downLength, space);
            int downAlong = XcRebarDataUtilitys.GetFitCount(along.Max() - downCover - alongStart, space);
            geo.DisToBeamTopX = direction * (downStart - downLength) + wallInfo.wallDirection * (alongStart + (alongWall - 1) * space / 2)
                + wallInfo.verticalDirection * (downTop - wallInfo.wallHeight + (downSpread - 1) * space / 2);
            return new XcBaseOneWallRebar
            {
                BreakFloorDirection = direction, midWall = wall, wallGemotry = wallInfo,
                upFloor = upFloor, downFloor = downFloor, UpFloorGemotry = upFloorInfo, DownFloorGemotry = downFloorInfo,
                VerticalRebar = wallRebar.VerRebar, SpreadRebar = wallRebar.HorRebar, TieRebar = wallRebar.PullBar,
                WallStrirrupReabrNum = Text(alongWall), WallDownLongitudinalSpace = Text(space), WallUpLongitudinalSpace = Text(space),
                WallRebarXLength = Text(wallInfo.wallWidth - 2 * wallInfo.Cover), WallRebarZLength = Text(wallInfo.wallHeight - 2 * wallInfo.Cover),
                UpFloorDownXLength = Text(space), UpFloorUpLongitudinalRebarNum = Text(alongWall), UpFloorUpSpreadRebarNum = Count(upFloorInfo.FloorLength, space),
                UpFloorUpLongitudinalLengthX = Text(upFloorInfo.FloorLength),
                DownFloorUpLongitudinalRebarNum = Text(downAlong), DownFloorUpSpreadRebarNum = Text(downSpread), DownFloorUpSpreadLengthX = Text(downLength),
                WallDownRebarOnNormalSide = true, WallUpRebarOnNormalSide = true, UpFloorUpLongitudinalRebarNormalSide = true, DownFloorUpLongitudinalRebarNormalSide = true,
                DownFloorupSpreadRebarNormalSide = true, AlterRebarLength = space
            };
        }

        /// <summary>
        /// The wall's geometry as the break-floor services read it: its axes (across it toward the
        /// upper floor, along it, up), the middles of its start's bottom and top, its thickness and
        /// its cover on both faces; the bars from its bottom start a cover above it
        /// (ConcealedHeight) and a cover in from its left face and its start (DisToBeamBottomX).
        /// </summary>
        public static WallGeo GetRebarGeo(XcWallInfo wallInfo, XYZ breakFloorDirection)
        {
            return new WallGeo
            {
                VectorX = breakFloorDirection, VectorY = wallInfo.wallDirection, VectorZ = wallInfo.verticalDirection,
                BottomCenterPoint = (wallInfo.sLeftDownPoint + wallInfo.sRightDownPoint) / 2, TopCenterPoint = (wallInfo.sUpLeftPoint + wallInfo.sUpRightPoint) / 2,
                Thickness = wallInfo.wallWidth, Bcleft = wallInfo.Cover, Bcright = wallInfo.Cover,
                ConcealedHeight = -wallInfo.Cover, DisToBeamBottomX = (breakFloorDirection + wallInfo.wallDirection) * wallInfo.Cover, DisToBeamTopX = XYZ.Zero
            };
        }

        private static string Count(double length, double space) => XcRebarDataUtilitys.GetCount(length, space).ToString(CultureInfo.CurrentCulture);

        private static string Text(double value) => value.ToString("R", CultureInfo.CurrentCulture);

        private static string Text(int value) => value.ToString(CultureInfo.CurrentCulture);
    }

    /// <summary>
    /// Command that places slab break bars and opens its own transactions.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public class Xc3dBreakFloorRebar : XcBaseApp
    {
        /// <summary>
        /// The user picks the wall, the upper floor and the lower floor; the window gives the floor
        /// type, the corners and whether the bars are hidden; CreateBreakFloorRebar makes the bars.
        /// Esc or a closed window ends Cancelled.
        /// </summary>
        public override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            base.Execute(commandData, ref message, elements);
            Wall wall;
            Element upFloor, downFloor;
            try
            {
                wall = (Wall)_doc.GetElement(_uiDoc.Selection.PickObject(ObjectType.Element, new XcSelFilter(o => o is Wall), "选择墙"));
                upFloor = _doc.GetElement(_uiDoc.Selection.PickObject(ObjectType.Element, new XcSelFilter(o => o is Floor), "选择上层楼板"));
                downFloor = _doc.GetElement(_uiDoc.Selection.PickObject(ObjectType.Element, new XcSelFilter(o => o is Floor), "选择下层楼板"));
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                return Result.Cancelled;
            }
            var corners = new XcBaseFourWallRebar();
            BreakFloorType? floorType = ShowWindow(corners, out bool hide);
            if (floorType == null)
            {
                return Result.Cancelled;
            }
            Result result = CreateBreakFloorRebar(_doc, wall, upFloor, downFloor, floorType.Value, corners, hide);
            if (result == Result.Failed)
            {
                message = "墙没有竖向分布筋，请先设置墙的配筋";
            }
            return result;
        }

        /// <summary>
        /// The window's floor type (a normal floor is one wall, two floors the four-wall service),
        /// with its corners and hiding; null where it was closed without OK.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BreakFloorType? ShowWindow(XcBaseFourWallRebar corners, out bool hide)
        {
            var form = new FrmBreakFloorRebar();
            form.ShowDialog();
            hide = form.IsHide;
            corners.IsLeftUp = form.IsLeftUP;
            corners.IsRightUp = form.IsRightUp;
            corners.IsLeftDown = form.IsLeftDown;
            corners.IsRightDown = form.IsRightDown;
            return form.normalFloorType ? BreakFloorType.OneWall : form.twoFloorType ? BreakFloorType.FourWall : (BreakFloorType?)null;
        }

        /// <summary>
        /// Makes the break-floor bars: the wall's row of rebar_wall_info gives the bar texts,
        /// FloorFunction the inputs and the wall's geometry, the service of the floor type (the
        /// four-wall one with the corners) the bar data, made into bars on the wall and the floors
        /// (hidden where asked) and recorded (Xc3dFloorCornerRebar.CreateRebars). Ends Failed where
        /// the wall has no vertical bar text with a spacing.
        /// </summary>
        public Result CreateBreakFloorRebar(Document doc, Wall wall, Element upFloor, Element downFloor, BreakFloorType floorType, XcBaseFourWallRebar corners, bool hide)
        {
            var wallRebar = new XcWallInfoBll(XcRevitGlobleData.GetDBConnectString(doc)).GetModel(wall.Id.IntegerValue) as XcUIWall;
            if (XcRebarDataUtilitys.GetSpacedRebarGeo(wallRebar?.VerRebar) == null)
            {
                return Result.Failed;
            }
            XcBaseOneWallRebar oneWall = FloorFunction.GetOneWallRebar(doc, wall, upFloor, downFloor, wallRebar, out WallGeo geo);
            List<XcBaseRebarData> datas;
            if (floorType == BreakFloorType.FourWall)
            {
                corners.oneWallRebar = oneWall;
                var service = new XcFourWallBreakFloorService(geo, corners);
                service.GetRebarParameter(geo, oneWall);
                datas = service.GetDatas();
            }
            else
            {
                var service = new XcOneWallBreakFloorService(geo, oneWall);
                service.GetRebarParameter(geo, oneWall);
                datas = service.GetDatas();
            }
            return Xc3dFloorCornerRebar.CreateRebars(doc, datas, true, hide);
        }
    }
}
