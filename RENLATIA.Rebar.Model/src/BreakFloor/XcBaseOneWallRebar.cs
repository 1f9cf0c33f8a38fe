using Autodesk.Revit.DB;
using PvLogiciels.dotNetProtector;

// ReSharper disable InconsistentNaming

namespace RENLATIA.Rebar.Model.BreakFloor
{
    /// <summary> 单墙配筋集合 </summary>
    [PrivateImplementionDetails]
    public class XcBaseOneWallRebar:XcBaseBreakFloor
    {
        /// <summary>
        /// Wall that the slabs meet along. Its extracted geometry is stored next to it.
        /// </summary>
        public Element midWall { get; set; }
        public XcWallInfo wallGemotry { get; set; }

        /// <summary>
        /// The counts, spacings and lengths of the bars, as text (lengths in feet), which
        /// XcBaseBreakFloorService.GetRebarParameter parses: the wall's bars and ties, then the
        /// upper and lower floors' longitudinal and spread bars.
        /// </summary>
        public string WallStrirrupReabrNum { get; set; }
        public string WallDownLongitudinalSpace { get; set; }
        public string WallUpLongitudinalSpace { get; set; }
        public string WallRebarXLength { get; set; }
        public string WallRebarZLength { get; set; }
        public string UpFloorDownXLength { get; set; }
        public string UpFloorUpLongitudinalRebarNum { get; set; }
        public string UpFloorUpSpreadRebarNum { get; set; }
        public string UpFloorUpLongitudinalLengthX { get; set; }
        public string DownFloorUpLongitudinalRebarNum { get; set; }
        public string DownFloorUpSpreadRebarNum { get; set; }
        public string DownFloorUpSpreadLengthX { get; set; }

        /// <summary>
        /// Whether each group of bars is laid on the side its normal points to.
        /// </summary>
        public bool WallDownRebarOnNormalSide { get; set; }
        public bool WallUpRebarOnNormalSide { get; set; }
        public bool UpFloorUpLongitudinalRebarNormalSide { get; set; }
        public bool UpFloorUpSpread9NumRebarNormalSide { get; set; }
        public bool DownFloorupSpreadRebarNormalSide { get; set; }
        public bool DownFloorUpLongitudinalRebarNormalSide { get; set; }

        /// <summary>
        /// The stagger of the floors' longitudinal bars along the wall; they start half of it in.
        /// </summary>
        public double AlterRebarLength { get; set; }

        /// <summary>
        /// The bar texts: the wall's vertical bars and the floors' longitudinal bars, the floors'
        /// spread bars, the wall's ties.
        /// </summary>
        public string VerticalRebar { get; set; }
        public string SpreadRebar { get; set; }
        public string TieRebar { get; set; }
    }
}
