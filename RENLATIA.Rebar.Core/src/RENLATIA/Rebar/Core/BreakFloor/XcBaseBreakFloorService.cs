/*
 * Computes start points and direction vectors for the bars of a stepped floor joined by a wall,
 * then turns them into bar data for the wall's vertical bars and ties and for the upper and lower
 * floors' longitudinal and spread bars. GetRebarParameter stores the geometry and the wall
 * settings, parses the numeric text settings into fields, and ends by calling
 * CalculateBrakeFloorRebar, which runs the Cal_ methods in a fixed order. The protected getters
 * then read those fields and pass them to GetRebars, which builds at most one bar set per call.
 * The Cal_ steps share state: some read directions or points that an earlier step wrote, and one
 * moves a point again, so their order matters.
 */
using Autodesk.Revit.DB.Structure;
using RENLATIA.Common.Revit.Model.Rebar;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using RENLATIA.Common.RevitEx;


using RENLATIA.Rebar.UI.Model;
using RENLATIA.Rebar.UI;

using RENLATIA.Rebar.Model.BreakFloor;
using RENLATIA.Rebar.Model;

namespace RENLATIA.Rebar.Core.BreakFloor
{
    /// <summary>
    /// Holds the inputs for a stepped floor and the start points and directions derived from
    /// RalvoZaGeo. All computed fields are public and are valid only after CalculateBrakeFloorRebar
    /// has run.
    /// </summary>
    public class XcBaseBreakFloorService
    {
        /// <summary>
        /// Corner start points of the wall's bars at the bottom (Down) and top (Up), on the VectorX
        /// minus side (Left) and plus side (Right); Cal_wallHoopingRebar moves the Left Down point
        /// a second time after Cal_wallLeftVerticalRebar sets it.
        /// </summary>
        public XYZ wallStirrupLeftDownStartPoint;
        public XYZ wallStirrupRightDownStartPoint;
        public XYZ wallStirrupLeftUpStartPoint;
        public XYZ wallStirrupRightUpStartPoint;

        /// <summary>
        /// X is set to the geometry's VectorZ, so wall bars run up, and Y is set to VectorY, the
        /// direction in which the bars repeat; the two upper floor longitudinal steps also read X
        /// to lift their points.
        /// </summary>
        public XYZ wallLeftLongitudinalDirectionX;
        public XYZ wallLeftLongitudinalDirectionY;
        /// <summary>
        /// Direction the ties run across the wall, set to VectorX by Cal_wallHoopingRebar.
        /// </summary>
        public XYZ wallStirrupRebarXDirection;
        /// <summary>
        /// upFloorDownSpreadStartPoint and downFloorDownLongitudinalStartPoint are derived from
        /// their Up counterparts; the other floor points are built from the geometry directly.
        /// </summary>
        public XYZ upFloorUpLongitudinalStartPoint;
        public XYZ upFloorDownLongitudinalStartPoint;
        public XYZ upFloorUpSpreadStartPoint;
        public XYZ upFloorDownSpreadStartPoint;
        public XYZ downFloorUpLongitudinalStartPoint;
        public XYZ downFloorDownLongitudinalStartPoint;
        public XYZ downFloorUpSpreadStartPoint;
        public XYZ downFloorDownSpreadStartPoint;

        public double wallLeftLongitudinalLengthX;
        /// <summary>
        /// Side flags are copied unchanged from the settings and passed to GetRebars. Each floor
        /// has one longitudinal flag and one spread flag, and each flag covers both layers of that
        /// floor.
        /// </summary>
        public bool wallDownRebarOnNormalSide;
        public bool wallUpRebarOnNormalSide;
        public bool upFloorUpLongitudinalRebarNormalSide;
        public bool upFloorUpSpread9NumRebarNormalSide;
        public bool downFloorUpLongitudinalRebarNormalSide;
        public bool downFloorupSpreadRebarNormalSide;

        /// <summary>
        /// Parsed from the settings' text; wallDownLongitudinalSpace is both the spacing of the
        /// wall's vertical bars and the lift along VectorZ applied to the upper floor's
        /// longitudinal start points.
        /// </summary>
        public double wallDownLongitudinalSpace;
        public double wallUpLongitudinalSpace;
        public double wallRebarXLength;
        public double wallRebarZLength;
        /// <summary>
        /// The one spacing used for every floor bar set of both floors, both in the start-point
        /// centring and in the floor getters.
        /// </summary>
        public double upFloorDownXLength;
        /// <summary>
        /// A count below 1 makes the matching getter return no bars; the counts also set the (n -
        /// 1) * spacing spans used for centring and array length.
        /// </summary>
        public int wallStrirrupReabrNum;
        public int upFloorUpLongitudinalRebarNum;
        public int upFloorUpSpreadRebarNum;
        public int downFloorUpLongitudinalRebarNum;
        public int downFloorUpSpreadRebarNum;
        public double upFloorUpLongitudinalLengthX;
        public double downFloorUpSpreadLengthX;
        /// <summary>
        /// Half of this length shifts the upper floor's longitudinal start points along VectorY; it
        /// is copied as a number, not parsed.
        /// </summary>
        public double alterRebarLength;
        /// <summary>
        /// Set only by GetRebarParameter; every Cal_ and Get method reads them, so any of those
        /// called first dereferences null.
        /// </summary>
        RalvoZaGeo rebargeo;
        XcBaseOneWallRebar baseOneWallRebar;

        /// <summary>
        /// 第一步获取输入值
        /// </summary>

        public void GetRebarParameter(RalvoZaGeo rebaRgeo, XcBaseOneWallRebar baseonewall, bool IsTwoWall = false)
        {
            // Stored first because CalculateBrakeFloorRebar, called at the end, reads the
            // geometry.
            this.rebargeo = rebaRgeo;
            this.baseOneWallRebar = baseonewall;

            // int.Parse and double.Parse use the current culture. They throw FormatException on
            // empty or non-numeric text and ArgumentNullException on null, which leaves the fields
            // partly filled and skips the calculation.
            this.wallStrirrupReabrNum = int.Parse(baseonewall.WallStrirrupReabrNum);
            this.wallDownLongitudinalSpace = double.Parse(baseonewall.WallDownLongitudinalSpace);
            this.wallUpLongitudinalSpace = double.Parse(baseonewall.WallUpLongitudinalSpace);
            this.wallRebarXLength = double.Parse(baseonewall.WallRebarXLength);
            this.wallRebarZLength = double.Parse(baseonewall.WallRebarZLength);

            this.upFloorDownXLength = double.Parse(baseonewall.UpFloorDownXLength);
            this.upFloorUpLongitudinalRebarNum = int.Parse(baseonewall.UpFloorUpLongitudinalRebarNum);
            this.upFloorUpSpreadRebarNum = int.Parse(baseonewall.UpFloorUpSpreadRebarNum);
            this.upFloorUpLongitudinalLengthX = double.Parse(baseonewall.UpFloorUpLongitudinalLengthX);
            this.downFloorUpLongitudinalRebarNum = int.Parse(baseonewall.DownFloorUpLongitudinalRebarNum);
            this.downFloorUpSpreadRebarNum = int.Parse(baseonewall.DownFloorUpSpreadRebarNum);
            this.downFloorUpSpreadLengthX = double.Parse(baseonewall.DownFloorUpSpreadLengthX);

            this.wallDownRebarOnNormalSide = baseonewall.WallDownRebarOnNormalSide;
            this.wallUpRebarOnNormalSide = baseonewall.WallUpRebarOnNormalSide;

            this.upFloorUpLongitudinalRebarNormalSide = baseonewall.UpFloorUpLongitudinalRebarNormalSide;
            this.upFloorUpSpread9NumRebarNormalSide = baseonewall.UpFloorUpSpread9NumRebarNormalSide;

            this.downFloorupSpreadRebarNormalSide = baseonewall.DownFloorupSpreadRebarNormalSide;
            this.downFloorUpLongitudinalRebarNormalSide = baseonewall.DownFloorUpLongitudinalRebarNormalSide;

            this.alterRebarLength = baseonewall.AlterRebarLength;
            // Runs last so every field it reads is already set; being virtual, a subclass override
            // runs here instead.
            CalculateBrakeFloorRebar();
        }
        /// <summary>
        /// 第二步计算说有复杂钢筋
        /// </summary>
        public virtual void CalculateBrakeFloorRebar()
        {

            // Order matters: the left vertical step sets the directions that the tie step and the
            // two upper floor longitudinal steps read. Each Down spread or longitudinal step adds
            // to a point set by the step just before it.
            Cal_wallLeftVerticalRebar();
            Cal_wallRightVerticalRebar();
            Cal_wallLeftUpVerticalRebar();
            Cal_wallRightUpVerticalRebar();
            // Must follow the left vertical step because it moves wallStirrupLeftDownStartPoint
            // again; running it twice would add another half spacing.
            Cal_wallHoopingRebar();

            Cal_UpFloorUpVerticalRebar();
            Cal_UpFloorDownVerticalRebar();
            Cal_UpFloorUpSpreadRebar();
            Cal_UpFloorDownSpreadRebar();
            Cal_DownFloorUpVerticalRebar();
            Cal_DownFloorDownVerticalRebar();
            Cal_DownFloorUpSpreadRebar();
            Cal_DownFloorDownSpreadRebar();
        }
        /// <summary>
        /// 计算放坡墙左边竖向筋
        /// </summary>
        public void Cal_wallLeftVerticalRebar()
        {

            // From the bottom centre, the point moves half the Thickness back along VectorX, drops
            // ConcealedHeight along VectorZ, and is shifted by the DisToBeamBottomX vector; a
            // Thickness of 200 gives 100 back.
            XYZ newaddVectorY = rebargeo.VectorY;
            XYZ originPoint = rebargeo.BottomCenterPoint - rebargeo.VectorX * rebargeo.Thickness * 0.5 - rebargeo.VectorZ * rebargeo.ConcealedHeight + rebargeo.DisToBeamBottomX;

            this.wallLeftLongitudinalDirectionY = newaddVectorY;
            this.wallLeftLongitudinalDirectionX = rebargeo.VectorZ;
            this.wallStirrupLeftDownStartPoint = originPoint;
        }

        /// <summary>
        /// 计算放坡墙右边竖向筋
        /// </summary>
        public void Cal_wallRightVerticalRebar()
        {

            // The offset along VectorX is half Thickness minus Bcright, so Thickness 200 with
            // Bcright 25 gives 75.
            this.wallStirrupRightDownStartPoint = rebargeo.BottomCenterPoint + rebargeo.VectorX * rebargeo.Thickness * 0.5 - rebargeo.VectorX * rebargeo.Bcright - rebargeo.VectorZ * rebargeo.ConcealedHeight + rebargeo.DisToBeamBottomX;
        }

        /// <summary>
        /// 计算放坡墙左边竖向筋
        /// </summary>
        public void Cal_wallLeftUpVerticalRebar()
        {

            // Top counterpart of the left bottom point: half the Thickness back along VectorX plus
            // DisToBeamTopX, with no ConcealedHeight drop.
            this.wallStirrupLeftUpStartPoint = rebargeo.TopCenterPoint - rebargeo.VectorX * rebargeo.Thickness * 0.5 + rebargeo.DisToBeamTopX;
        }
        /// <summary>
        /// 计算放坡墙右边竖向筋
        /// </summary>
        public void Cal_wallRightUpVerticalRebar()
        {

            // Top counterpart of the right bottom point, with the same VectorX offset of half the
            // Thickness minus Bcright.
            this.wallStirrupRightUpStartPoint = rebargeo.TopCenterPoint + rebargeo.VectorX * rebargeo.Thickness * 0.5 - rebargeo.VectorX * rebargeo.Bcright + rebargeo.DisToBeamTopX;
        }
        /// <summary>
        /// 放坡墙拉筋
        /// </summary>
        public void Cal_wallHoopingRebar()
        {
            // Shifts the left bottom point half a vertical bar spacing along VectorY, so a spacing
            // of 200 gives 100; GetLeftVerticalRebar and GetTieRebar start from this shifted
            // point.
            XYZ originPoint = wallStirrupLeftDownStartPoint + this.wallLeftLongitudinalDirectionY * 0.5 * wallDownLongitudinalSpace;
            this.wallStirrupRebarXDirection = rebargeo.VectorX;
            this.wallStirrupLeftDownStartPoint = originPoint;
        }
        /// <summary>
        /// 上一层楼上层筋
        /// </summary>
        public void Cal_UpFloorUpVerticalRebar()
        {


            // The VectorX offset is Bcleft back from the centre, not half the Thickness. The point
            // is then lifted one wallDownLongitudinalSpace along the wall bar X direction
            // (VectorZ) and moved half of alterRebarLength along VectorY.
            XYZ startpoint = rebargeo.BottomCenterPoint - rebargeo.VectorX * rebargeo.Bcleft - rebargeo.VectorZ * rebargeo.ConcealedHeight + rebargeo.DisToBeamBottomX
             + this.wallLeftLongitudinalDirectionX * wallDownLongitudinalSpace + rebargeo.VectorY * 0.5 * alterRebarLength;
            this.upFloorUpLongitudinalStartPoint = startpoint;
        }
        /// <summary>
        /// 上一层楼层下层筋
        /// </summary>
        public void Cal_UpFloorDownVerticalRebar()
        {
            // Same as the upper layer point except that it moves Thickness minus Bcright forward
            // along VectorX, so a Thickness of 200 with Bcright 25 gives 175.
            XYZ startpoint = rebargeo.BottomCenterPoint + rebargeo.VectorX * (rebargeo.Thickness - rebargeo.Bcright) - rebargeo.VectorZ * rebargeo.ConcealedHeight + rebargeo.DisToBeamBottomX
                + this.wallLeftLongitudinalDirectionX * wallDownLongitudinalSpace + rebargeo.VectorY * 0.5 * alterRebarLength;
            this.upFloorDownLongitudinalStartPoint = startpoint;
        }

        /// <summary>
        /// 计算上部楼梯板上层筋
        /// </summary>
        public void Cal_UpFloorUpSpreadRebar()
        {
            // Centres the set on TopCenterPoint. It moves back along VectorY by (n - 1) * 0.5 *
            // spacing of the upper floor's longitudinal bars, so 5 bars at 150 give 300. It does
            // the same along VectorZ using downFloorUpSpreadRebarNum, then moves out along VectorX
            // by upFloorUpLongitudinalLengthX.
            XYZ startPoint = rebargeo.TopCenterPoint
                 - rebargeo.VectorY * (this.upFloorUpLongitudinalRebarNum - 1) * 0.5 * upFloorDownXLength
                - rebargeo.VectorZ * (downFloorUpSpreadRebarNum - 1) * 0.5 * upFloorDownXLength
                + rebargeo.VectorX * this.upFloorUpLongitudinalLengthX
               + rebargeo.DisToBeamTopX;
            this.upFloorUpSpreadStartPoint = startPoint;
        }
        /// <summary>
        /// 向下计算筋端面2点
        /// </summary>
        public void Cal_UpFloorDownSpreadRebar()
        {
            // Adds the full VectorZ span of which the previous point took half, so the two points
            // sit symmetric about the top centre along VectorZ; 3 bars at 150 put the upper point
            // at -150 and this one at +150.
            this.upFloorDownSpreadStartPoint = upFloorUpSpreadStartPoint + rebargeo.VectorZ * (this.downFloorUpSpreadRebarNum - 1) * upFloorDownXLength;
        }

        /// <summary>
        /// 计算下部楼梯板上层筋
        /// </summary>
        public void Cal_DownFloorUpVerticalRebar()
        {
            // Same centring as the upper floor's spread point, but it moves out along VectorX by
            // downFloorUpSpreadLengthX; the result is stored as the lower floor's upper spread
            // point.
            XYZ startPoint = rebargeo.TopCenterPoint
                                - rebargeo.VectorY * (this.upFloorUpLongitudinalRebarNum - 1) * 0.5 * upFloorDownXLength
                                - rebargeo.VectorZ * (downFloorUpSpreadRebarNum - 1) * 0.5 * upFloorDownXLength
                                + rebargeo.VectorX * this.downFloorUpSpreadLengthX + rebargeo.DisToBeamTopX;
            this.downFloorUpSpreadStartPoint = startPoint;
        }

        /// <summary>
        /// 计算下部楼梯板下层筋
        /// </summary>
        public void Cal_DownFloorDownVerticalRebar()
        {
            // Like the lower floor's upper spread point, with an extra step back of the full
            // Thickness along VectorX.
            XYZ startPoint = rebargeo.TopCenterPoint
                 - rebargeo.VectorX * rebargeo.Thickness
                 - rebargeo.VectorY * (this.upFloorUpLongitudinalRebarNum - 1) * 0.5 * upFloorDownXLength
                - rebargeo.VectorZ * (this.downFloorUpSpreadRebarNum - 1) * 0.5 * upFloorDownXLength
                + rebargeo.VectorX * this.downFloorUpSpreadLengthX + rebargeo.DisToBeamTopX;
            this.downFloorDownSpreadStartPoint = startPoint;

        }

        /// <summary>
        /// Computes the same expression as Cal_DownFloorUpVerticalRebar and stores it as the lower
        /// floor's upper longitudinal start point.
        /// </summary>
        public void Cal_DownFloorUpSpreadRebar()
        {

            XYZ startPoint = rebargeo.TopCenterPoint - rebargeo.VectorY * (this.upFloorUpLongitudinalRebarNum - 1) * 0.5 * upFloorDownXLength
                 - rebargeo.VectorZ * (this.downFloorUpSpreadRebarNum - 1) * 0.5 * upFloorDownXLength +
                  rebargeo.VectorX * this.downFloorUpSpreadLengthX + rebargeo.DisToBeamTopX;
            this.downFloorUpLongitudinalStartPoint = startPoint;
        }
        /// <summary>
        /// Must follow Cal_DownFloorUpSpreadRebar, because it adds the full (n - 1) * spacing along
        /// VectorZ to the point that step set.
        /// </summary>
        public void Cal_DownFloorDownSpreadRebar()
        {
            this.downFloorDownLongitudinalStartPoint = downFloorUpLongitudinalStartPoint + rebargeo.VectorZ * (this.downFloorUpSpreadRebarNum - 1) * upFloorDownXLength;
        }

        #region 钢筋数据

        /// <summary>
        /// One bar set on the host: straight bars of the bar text from start along barDirection,
        /// count of them laid along arrayDirection at the spacing, on its side where onNormalSide.
        /// None where the text is no bar or the count or the length is not positive.
        /// </summary>
        protected List<XcBaseRebarData> GetRebars(string name, Element host, string barText, XYZ start, XYZ barDirection, double length, XYZ arrayDirection, int count, double spacing, bool onNormalSide)
        {
            // A list is returned even when nothing is built, so callers can AddRange the result
            // without a check.
            var results = new List<XcBaseRebarData>();
            // A null result from GetRebarGeo is treated as the no-bar case.
            var barType = XcRebarDataUtilitys.GetRebarGeo(barText);
            if (barType != null && count > 0 && length > 0)
            {
                // The bar ends at start plus barDirection times length. The last argument is the
                // full array span: 5 bars at 200 give 800, and a single bar gives 0.
                var data = XcRebarDataUtilitys.CreateBars(name, barType, host.Id, start, start + barDirection * length, arrayDirection, count, (count - 1) * spacing);
                data.IsBarsOnNormalSide = onNormalSide;
                results.Add(data);
            }
            return results;
        }

        /// <summary>
        /// Vertical bars of the wall from the start point up, along the wall at the spacing.
        /// </summary>
        protected List<XcBaseRebarData> GetWallVerticalRebar(XYZ start, double space, bool onNormalSide)
        {
            // Wall vertical bars use the VerticalRebar text on midWall, run wallRebarZLength along
            // VectorZ and repeat wallStrirrupReabrNum times along VectorY.
            return GetRebars("竖向筋", baseOneWallRebar.midWall, baseOneWallRebar.VerticalRebar, start, wallLeftLongitudinalDirectionX, wallRebarZLength,
                wallLeftLongitudinalDirectionY, wallStrirrupReabrNum, space, onNormalSide);
        }

        /// <summary>
        /// The wall's left vertical bars (放坡墙左边竖向筋).
        /// </summary>
        protected List<XcBaseRebarData> GetLeftVerticalRebar()
        {
            // Starts from the point that Cal_wallHoopingRebar has already moved half a spacing.
            return GetWallVerticalRebar(wallStirrupLeftDownStartPoint, wallDownLongitudinalSpace, wallDownRebarOnNormalSide);
        }

        /// <summary>
        /// The wall's ties (放坡墙拉筋): across the wall from the left vertical bars, along it at the tie
        /// text's spacing over the vertical bars' run, in rows up their length at its second spacing
        /// ("A6@450x600"; the first where it gives one); a text without spacing takes the lower spacing.
        /// </summary>
        protected List<XcBaseRebarData> GetTieRebar()
        {
            var results = new List<XcBaseRebarData>();
            // Without tie text the list comes back empty.
            var tie = XcRebarDataUtilitys.GetRebarGeo(baseOneWallRebar.TieRebar);
            if (tie == null)
            {
                return results;
            }
            // The text's spacing is in millimetres and is converted with MmToFeet; zero or less
            // falls back to wallDownLongitudinalSpace, used as it is.
            double space = tie.Spacing > 0 ? tie.Spacing.MmToFeet() : wallDownLongitudinalSpace;
            double rowSpace = XcRebarDataUtilitys.GetTieRowSpacing(baseOneWallRebar.TieRebar, space);
            // The ties cover the run of the vertical bars, (n - 1) * wallDownLongitudinalSpace,
            // with as many ties as GetFitCount allows at the tie spacing.
            int count = XcRebarDataUtilitys.GetFitCount((wallStrirrupReabrNum - 1) * wallDownLongitudinalSpace, space);
            // Row k starts k * rowSpace up along VectorZ from the shifted left bottom point, so
            // with a row spacing of 600 the third row starts 1200 up; each row is its own bar set.
            for (int row = 0; row < XcRebarDataUtilitys.GetFitCount(wallRebarZLength, rowSpace); row++)
            {
                // Each row's ties run wallRebarXLength along VectorX, across the wall.
                results.AddRange(GetRebars("拉筋", baseOneWallRebar.midWall, baseOneWallRebar.TieRebar, wallStirrupLeftDownStartPoint + wallLeftLongitudinalDirectionX * row * rowSpace,
                    wallStirrupRebarXDirection, wallRebarXLength, wallLeftLongitudinalDirectionY, count, space, wallDownRebarOnNormalSide));
            }
            return results;
        }

        /// <summary>
        /// A floor's longitudinal bars: across the wall (VectorX) into the floor, along the wall at
        /// the floors' spacing.
        /// </summary>
        private List<XcBaseRebarData> GetFloorLongitudinalRebar(string name, Element floor, XYZ start, double length, int count, bool onNormalSide)
        {
            // Longitudinal floor bars use the wall's VerticalRebar text, run along VectorX and
            // repeat along VectorY at upFloorDownXLength.
            return GetRebars(name, floor, baseOneWallRebar.VerticalRebar, start, rebargeo.VectorX, length, rebargeo.VectorY, count, upFloorDownXLength, onNormalSide);
        }

        /// <summary>
        /// A floor's spread bars: along the wall over its longitudinal bars, laid across the wall
        /// at the floors' spacing.
        /// </summary>
        private List<XcBaseRebarData> GetFloorSpreadRebar(string name, Element floor, XYZ start, int longitudinalCount, int count, bool onNormalSide)
        {
            // The spread length is the span of the longitudinal bars, (n - 1) *
            // upFloorDownXLength, so 5 bars at 150 give 600; a single longitudinal bar gives zero
            // length and therefore no spread bars.
            return GetRebars(name, floor, baseOneWallRebar.SpreadRebar, start, rebargeo.VectorY, (longitudinalCount - 1) * upFloorDownXLength, rebargeo.VectorX, count, upFloorDownXLength, onNormalSide);
        }

        // The upper and lower floors' longitudinal and spread bars, in their upper and lower layers.
        protected List<XcBaseRebarData> GetUpFloorUpVerticalRebar() =>
            GetFloorLongitudinalRebar("上板上层纵筋", baseOneWallRebar.upFloor, upFloorUpLongitudinalStartPoint, upFloorUpLongitudinalLengthX, upFloorUpLongitudinalRebarNum, upFloorUpLongitudinalRebarNormalSide);
        /// <summary>
        /// A floor's upper and lower layers share length, count and side flag and differ only in
        /// start point.
        /// </summary>
        protected List<XcBaseRebarData> GetUpFloorDownVerticalRebar() =>
            GetFloorLongitudinalRebar("上板下层纵筋", baseOneWallRebar.upFloor, upFloorDownLongitudinalStartPoint, upFloorUpLongitudinalLengthX, upFloorUpLongitudinalRebarNum, upFloorUpLongitudinalRebarNormalSide);
        protected List<XcBaseRebarData> GetUpFloorUpSpreadRebar() =>
            GetFloorSpreadRebar("上板上层分布筋", baseOneWallRebar.upFloor, upFloorUpSpreadStartPoint, upFloorUpLongitudinalRebarNum, upFloorUpSpreadRebarNum, upFloorUpSpread9NumRebarNormalSide);
        protected List<XcBaseRebarData> GetUpFloorDownSpreadRebar() =>
            GetFloorSpreadRebar("上板下层分布筋", baseOneWallRebar.upFloor, upFloorDownSpreadStartPoint, upFloorUpLongitudinalRebarNum, upFloorUpSpreadRebarNum, upFloorUpSpread9NumRebarNormalSide);
        /// <summary>
        /// Lower floor longitudinal bars take their length from downFloorUpSpreadLengthX.
        /// </summary>
        protected List<XcBaseRebarData> GetDownFloorUpVerticalRebar() =>
            GetFloorLongitudinalRebar("下板上层纵筋", baseOneWallRebar.downFloor, downFloorUpLongitudinalStartPoint, downFloorUpSpreadLengthX, downFloorUpLongitudinalRebarNum, downFloorUpLongitudinalRebarNormalSide);
        protected List<XcBaseRebarData> GetDownFloorDownVerticalRebar() =>
            GetFloorLongitudinalRebar("下板下层纵筋", baseOneWallRebar.downFloor, downFloorDownLongitudinalStartPoint, downFloorUpSpreadLengthX, downFloorUpLongitudinalRebarNum, downFloorUpLongitudinalRebarNormalSide);
        /// <summary>
        /// Lower floor spread bars take their length from the lower floor's longitudinal count and
        /// their side from downFloorupSpreadRebarNormalSide.
        /// </summary>
        protected List<XcBaseRebarData> GetDownFloorUpSpreadRebar() =>
            GetFloorSpreadRebar("下板上层分布筋", baseOneWallRebar.downFloor, downFloorUpSpreadStartPoint, downFloorUpLongitudinalRebarNum, downFloorUpSpreadRebarNum, downFloorupSpreadRebarNormalSide);
        protected List<XcBaseRebarData> GetDownFloorDownSpreadRebar() =>
            GetFloorSpreadRebar("下板下层分布筋", baseOneWallRebar.downFloor, downFloorDownSpreadStartPoint, downFloorUpLongitudinalRebarNum, downFloorUpSpreadRebarNum, downFloorupSpreadRebarNormalSide);

        #endregion
    }
}
