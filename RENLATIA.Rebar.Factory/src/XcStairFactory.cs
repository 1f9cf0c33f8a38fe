/*
 * Wraps a Revit element in an XcStructStair. The class is public while its interface stays
 * internal.
 */
using Autodesk.Revit.DB;
using RENLATIA.Rebar.Model.Stair;

namespace RENLATIA.Rebar.Factory
{
    /// <summary>
    /// 楼梯工厂
    /// </summary>
    public class XcStairFactory : IXcStairFactory
    {
        public XcBaseStair Create(Element element)
        {
            return new XcStructStair(element);
        }
    }
}
