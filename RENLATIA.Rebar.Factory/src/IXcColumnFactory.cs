/*
 * Declares two ways to build an XcBaseColumn from a Revit element, with or without an
 * XcUIBaseColumn settings object.
 */
using Autodesk.Revit.DB;
using RENLATIA.Rebar.Model.Column;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.Factory
{
    public interface IXcColumnFactory
    {
        XcBaseColumn Create(Element elem, XcUIBaseColumn uibasecolumn);
        /// <summary>
        /// 创建柱
        /// </summary>
        /// <param name="elem"></param>
        /// <returns></returns>
        XcBaseColumn Create(Element elem);
    }
}
