/*
 * Builds a column-cap model only for elements whose category name equals one fixed string, and
 * returns null for every other element.
 */
using Autodesk.Revit.DB;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Model.ColumnCap;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.Factory
{
    /// <summary>
    /// 柱墩工厂
    /// </summary>
    public class XcColumnCapFactory : IXcColumnCapFactory
    {
        public XcBaseColumnCap Create(Element elem, XcUIBaseColumnCap uibasecolumncap)
        {
            XcBaseColumnCap basecolumncap = null;
            // This is an exact, case-sensitive match on Category.Name. Both elem and its Category
            // are dereferenced, so neither may be null.
            if(elem.Category.Name == "结构柱")
            {
                basecolumncap = new XcStructColCap(elem, uibasecolumncap);
            }
            // Callers must handle null here, because a non-matching element skips the constructor.
            return basecolumncap;
        }
    }
}
