/*
 * Gets an element's geometry using default options.
 */
using Autodesk.Revit.DB;

namespace RENLATIA.Common.RevitEx
{
    /// <summary>
    /// Element扩展
    /// </summary>
    public static class XcElementEx
    {
        /// <summary>
        /// 构件的几何对象
        /// </summary>
        public static GeometryElement GetGeometryElement(this Element element)
        {
            // A new default Options is made on each call, with no view set.
            return element.get_Geometry(new Options());
        }
    }
}
