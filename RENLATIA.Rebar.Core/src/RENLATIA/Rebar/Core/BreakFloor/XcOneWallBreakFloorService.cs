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
        /// <summary>
        /// This hides the base rebargeo. The base Cal_ methods read the base field, which only
        /// GetRebarParameter sets.
        /// </summary>
        RalvoZaGeo rebargeo;
        public XcOneWallBreakFloorService(RalvoZaGeo rebarGeo, XcBaseOneWallRebar onewall)
        {
            this.rebargeo = rebarGeo;
            this.baseOneWallRebar = onewall;
        }
        /// <summary>
        /// Unlike the four-wall service, only the left wall side is added, followed by ties and the
        /// upper and lower floor groups in the same order.
        /// </summary>
        public List<XcBaseRebarData> GetDatas()
        {
            List<XcBaseRebarData> results = new List<XcBaseRebarData>();
            var wallLeftVerticalDatas = GetLeftVerticalRebar();
            results.AddRange(wallLeftVerticalDatas);
            var walltieRebarDatas = GetTieRebar();
            results.AddRange(walltieRebarDatas);
            var UpFloorUpVerticalDatas = GetUpFloorUpVerticalRebar();
            results.AddRange(UpFloorUpVerticalDatas);
            var UpFloorDownVerticaDatas = GetUpFloorDownVerticalRebar();
            results.AddRange(UpFloorDownVerticaDatas);
            var UpFloorUpSpreadDatas = GetUpFloorUpSpreadRebar();
            results.AddRange(UpFloorUpSpreadDatas);
            var UpFloorDownSpreadDatas = GetUpFloorDownSpreadRebar();
            results.AddRange(UpFloorDownSpreadDatas);

            var DownFloorUpVerticalDatas = GetDownFloorUpVerticalRebar();
            results.AddRange(DownFloorUpVerticalDatas);
            var DownFloorDownVerticalDatas = GetDownFloorDownVerticalRebar();
            results.AddRange(DownFloorDownVerticalDatas);
            var DownFloorupSpreadDatas = GetDownFloorUpSpreadRebar();
            results.AddRange(DownFloorupSpreadDatas);
            var DownFloorDownSpreadDatas = GetDownFloorDownSpreadRebar();
            results.AddRange(DownFloorDownSpreadDatas);
            return results;
        }
    }
}
