/*
 * Declares how a Revit element plus an XcUIBaseColumnCap settings object become an XcBaseColumnCap
 * model.
 */
using Autodesk.Revit.DB;
using RENLATIA.Rebar.Model.ColumnCap;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.Factory
{
    /// <summary>
    /// 柱墩工厂接口
    /// </summary>
    public interface IXcColumnCapFactory
    {
        XcBaseColumnCap Create(Element elem, XcUIBaseColumnCap uibasecolumncap);
    }
}
