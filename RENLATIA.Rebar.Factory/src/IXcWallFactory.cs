/*
 * Declares how a single Revit element becomes an XcBaseWall model.
 */
using Autodesk.Revit.DB;
using RENLATIA.Rebar.Model;


namespace RENLATIA.Rebar.Factory
{
    public interface IXcWallFactory
    {
        /// <summary>
        /// 新建墙
        /// </summary>
        /// <param name="elem"></param>
        XcBaseWall Create(Element elem);
    }
}
