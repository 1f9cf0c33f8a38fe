/*
 * Finds an element's parameter by its visible name; null when the element has none by that name.
 */
using Autodesk.Revit.DB;

namespace RENLATIA.Common.RevitExternal
{
    /// <summary>
    /// 图元的查询
    /// </summary>
    public static class XcElementQuery
    {
        /// <summary>
        /// 图元的参数（按名称），没有时为 null
        /// </summary>
        public static Parameter GetElemParam(Element elem, string name)
        {
            return elem.LookupParameter(name);
        }
    }
}
