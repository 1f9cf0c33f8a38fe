/*
 * Wraps any given Revit element in an XcStructIndependentFoundation, returned as the
 * XcIndependentFoundation base type with no checks.
 */
using Autodesk.Revit.DB;
using RENLATIA.Rebar.Model.Foundation;

namespace RENLATIA.Rebar.Factory
{
    /// <summary>
    /// 独立基础
    /// </summary>
    public class XcIndependentFactory : IXcIndenpendentFactory
    {
        public XcIndependentFoundation Create(Element elem)
        {
            return new XcStructIndependentFoundation(elem);
        }
    }
}
