/*
 * Stair service for a stair with an up run and a down run: helpers measure from a beam's location
 * line to the up run path's end or the down run path's start, and test whether a line runs along
 * the up run's base path.
 */
using Autodesk.Revit.DB;
using RENLATIA.Common.RevitEx;
using RENLATIA.Common.Revit;
using RENLATIA.Common.RENLATIA.Common.Revit;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model.Stair;

namespace RENLATIA.Rebar.Core.StairService
{
    /// <summary>
    /// E型楼梯
    /// </summary>
    class XcETypeStairService : XcBaseStairService
    {
        /// <summary>
        /// Holds the up and down runs that every helper below reads.
        /// </summary>
        private readonly XcSpecialStair _xcSpecialStair;

        private double UpRebarUpBeamDistance(FamilyInstance o)
        {
            return XcStairUtils.GetBeamLocationLine(o).Distance(_xcSpecialStair.UpStairRun.StairPath.End());
        }

        private double UpRebarDownBeamDistance(FamilyInstance o)
        {
            return XcStairUtils.GetBeamLocationLine(o).Distance(_xcSpecialStair.DownStairRun.StairPath.Start());
        }

        /// <summary>
        /// Same computation as UpRebarUpBeamDistance, so top and bottom rebar measure from the same
        /// up run path end.
        /// </summary>
        private double DownRebarUpBeamDistance(FamilyInstance o)
        {
            return XcStairUtils.GetBeamLocationLine(o).Distance(_xcSpecialStair.UpStairRun.StairPath.End());
        }

        /// <summary>
        /// Same computation as UpRebarDownBeamDistance, measuring from the down run path's start.
        /// </summary>
        private double DownRebarDownBeamDistance(FamilyInstance o)
        {
            return XcStairUtils.GetBeamLocationLine(o).Distance(_xcSpecialStair.DownStairRun.StairPath.Start());
        }

        private bool IsAlongUpStairRun(Line o)
        {
            return XcLineUtilitys.CheckDirection(_xcSpecialStair.UpStairRun.BasePath.Direction, o.Direction, 2);
        }
    }
}
