using System.Collections.Generic;
using RENLATIA.Common.Revit.Model.Rebar;

namespace RENLATIA.Rebar.Core.BreakFloor
{
    /// <summary>
    /// The wall's vertical bars at the four corners: each made where XcBaseFourWallRebar asks for
    /// its corner, the lower ones at the lower spacing, the upper ones at the upper spacing.
    /// </summary>
    public partial class XcFourWallBreakFloorService
    {
        private new List<XcBaseRebarData> GetLeftVerticalRebar()
        {
            return baseFourWallRebar.IsLeftDown ? base.GetLeftVerticalRebar() : new List<XcBaseRebarData>();
        }

        private List<XcBaseRebarData> GetRightVerticalRebar()
        {
            return baseFourWallRebar.IsRightDown ? GetWallVerticalRebar(wallStirrupRightDownStartPoint, wallDownLongitudinalSpace, wallDownRebarOnNormalSide) : new List<XcBaseRebarData>();
        }

        private List<XcBaseRebarData> GetLeftUpVerticalRebar()
        {
            return baseFourWallRebar.IsLeftUp ? GetWallVerticalRebar(wallStirrupLeftUpStartPoint, wallUpLongitudinalSpace, wallUpRebarOnNormalSide) : new List<XcBaseRebarData>();
        }

        private List<XcBaseRebarData> GetRightUpVerticalRebar()
        {
            return baseFourWallRebar.IsRightUp ? GetWallVerticalRebar(wallStirrupRightUpStartPoint, wallUpLongitudinalSpace, wallUpRebarOnNormalSide) : new List<XcBaseRebarData>();
        }
    }
}
