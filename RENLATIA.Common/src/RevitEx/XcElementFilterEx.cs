using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace RENLATIA.Common.RevitEx
{
    /// <summary>
    /// Joins of element filters.
    /// </summary>
    public static class XcElementFilterEx
    {
        /// <summary>
        /// A filter that passes the elements either filter passes.
        /// </summary>
        public static ElementFilter Or(this ElementFilter filter, ElementFilter other)
        {
            return new LogicalOrFilter(new List<ElementFilter> { filter, other });
        }
    }
}
