/*
 * Collects the bar data of a stepped floor with one wall: the wall's left vertical bars and ties,
 * then all eight floor sets. The inherited getters read the base class's fields filled by
 * GetRebarParameter, not the fields this constructor sets.
 */
using Autodesk.Revit.DB.Structure;
using System.Collections.Generic;
using RENLATIA.Common.Revit.Model.Rebar;
using Autodesk.Revit.DB;


using RENLATIA.Rebar.UI.Model;
using RENLATIA.Rebar.UI;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Model.BreakFloor;


namespace RENLATIA.Rebar.Core.BreakFloor
{
    public partial class XcOneWallBreakFloorService : XcBaseBreakFloorService, IBreakFloorRebar
    {
        XcBaseOneWallRebar baseOneWallRebar;
        RalvoZaGeo rebargeo;
        public XcOneWallBreakFloorService(RalvoZaGeo rebarGeo, XcBaseOneWallRebar onewall)
        {
            this.rebargeo = rebarGeo;
            this.baseOneWallRebar = onewall;
        }
        /// <summary>
        /// The list order follows the calls: wall bars first, then the upper floor, then the lower
        /// floor.
        /// </summary>
        public List<XcBaseRebarData> GetDatas()
        {
            List<XcBaseRebarData> results = new List<XcBaseRebarData>();
            results.AddRange(GetLeftVerticalRebar());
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
    }
}
