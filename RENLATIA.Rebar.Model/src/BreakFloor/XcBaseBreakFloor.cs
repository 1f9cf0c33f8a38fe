/*
 * Base data for the break-floor models: a direction, the upper and lower floor elements and their
 * geometry, inherited by the one-, two- and four-wall rebar classes.
 */
using Autodesk.Revit.DB;
using PvLogiciels.dotNetProtector;


namespace RENLATIA.Rebar.Model.BreakFloor
{
    /// <summary> 基本断梁信息 对同层不同截面板的支承 </summary>
    [PrivateImplementionDetails]
    public class XcBaseBreakFloor
    {
        public XYZ BreakFloorDirection { get; set; }
        public Element upFloor { get; set; }
        public Element downFloor { get; set; }
        public XcFloorInfo UpFloorGemotry { get; set; }
        public XcFloorInfo DownFloorGemotry { get; set; }
    }
}
