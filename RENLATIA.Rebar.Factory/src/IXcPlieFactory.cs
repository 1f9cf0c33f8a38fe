/*
 * Declares how a Revit element and an XcUIPile settings model become an XcBasePile.
 */
using Autodesk.Revit.DB;
using RENLATIA.Rebar.Model.Pile;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.Factory
{
    public interface IXcPlieFactory
    {
        /// <summary>
        /// 创建桩
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        XcBasePile Create(Element element, XcUIPile model);
    }
}
