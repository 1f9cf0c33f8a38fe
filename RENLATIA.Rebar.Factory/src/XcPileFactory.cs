/*
 * Hands the Revit element and its XcUIPile settings unchanged to the XcStructPile constructor and
 * returns the result with no type check.
 */
using Autodesk.Revit.DB;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Model.Pile;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.Factory
{
    /// <summary>
    /// 桩工厂
    /// </summary>
    public class XcPileFactory : IXcPlieFactory
    {
        public XcBasePile Create(Element element, XcUIPile model)
        {
            return new XcStructPile(element, model);
        }
    }
}
