/*
 * Collects the bar data of a stepped floor with four walls by concatenating the base class's
 * getters: the wall's vertical bars and ties first, then the upper and lower floors' bars. The
 * constructor stores the geometry and settings in this class's own fields. The inherited getters
 * read the base class's fields, which GetRebarParameter fills, so that call comes before GetDatas.
 */
using Autodesk.Revit.DB.Structure;
using System.Collections.Generic;
using RENLATIA.Common.Revit.Model.Rebar;
using Autodesk.Revit.DB;


using RENLATIA.Rebar.UI.Model;
using RENLATIA.Rebar.UI;
using RENLATIA.Rebar.Model.BreakFloor;
using RENLATIA.Rebar.Model;



namespace RENLATIA.Rebar.Core.BreakFloor
{
    public partial class XcFourWallBreakFloorService : XcBaseBreakFloorService, IBreakFloorRebar
    {
        XcBaseFourWallRebar baseFourWallRebar;
        RalvoZaGeo rebargeo;
        private XYZ BreakFloorDirection;
        public XcFourWallBreakFloorService(RalvoZaGeo rebarGeo, XcBaseFourWallRebar fourwall)
        {
            this.rebargeo = rebarGeo;
            this.baseFourWallRebar = fourwall;
        }
        /// <summary>
        /// Each getter returns a list that may be empty, so a set with no bars simply adds nothing.
        /// </summary>
        public List<XcBaseRebarData> GetDatas()
        {
            List<XcBaseRebarData> results = new List<XcBaseRebarData>();
            results.AddRange(GetLeftVerticalRebar());
            results.AddRange(GetRightVerticalRebar());
            results.AddRange(GetLeftUpVerticalRebar());
            results.AddRange(GetRightUpVerticalRebar());
            results.AddRange(GetTieRebar());
            results.AddRange(GetUpFloorUpVerticalRebar());
            results.AddRange(GetUpFloorDownVerticalRebar());
            results.AddRange(GetUpFloorUpSpreadRebar());
            results.AddRange(GetUpFloorDownSpreadRebar());

            results.AddRange(GetDownFloorUpVerticalRebar());
            results.AddRange(GetDownFloorDownVerticalRebar());
            results.AddRange(GetDownFloorUpSpreadRebar());
            results.AddRange(GetDownFloorDownSpreadRebar());
            return results;
        }
        /// <summary>
        /// Runs the base sequence unchanged.
        /// </summary>
        public override void CalculateBrakeFloorRebar()
        {
            base.CalculateBrakeFloorRebar();
        }
    }
}
