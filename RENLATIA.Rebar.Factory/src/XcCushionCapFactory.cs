/*
 * Passes the Revit element and its XcUICushionCap settings unchanged to the XcStructCapInfo
 * constructor and returns that object as the cushion-cap base type.
 */
using Autodesk.Revit.DB;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Model.CushionCap;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.Factory
{
    /// <summary>
    /// 承台工厂
    /// </summary>
    public class XcCushionCapFactory: IXcCushionCapFactory
    {
        public XcBaseCushionCap Create(Element element, XcUICushionCap model)
        {
            return new XcStructCapInfo(element, model);
        }
    }
}
