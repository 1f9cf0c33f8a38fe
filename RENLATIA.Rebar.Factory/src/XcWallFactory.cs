/*
 * Wraps any Revit element passed in an XcStructWall, with no category check.
 */
using Autodesk.Revit.DB;
using RENLATIA.Rebar.Model;

namespace RENLATIA.Rebar.Factory
{
    /// <summary>
    /// 墙的工厂
    /// </summary>
    public class XcWallFactory : IXcWallFactory
    {
        public XcBaseWall Create(Element wall)
        {
            return new XcStructWall(wall);
        }
    }
}
