/*
 * Declares how a Revit element and an XcUICushionCap settings model become an XcBaseCushionCap.
 */
using Autodesk.Revit.DB;
using RENLATIA.Rebar.Model.CushionCap;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.Factory
{
    public interface IXcCushionCapFactory
    {
        /// <summary>
        /// 创建承台
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        XcBaseCushionCap Create(Element element, XcUICushionCap model);
    }
}
