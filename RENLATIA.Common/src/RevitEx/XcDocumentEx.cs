/*
 * Collects elements of a given class from the whole document, and picks the current level from the
 * active view.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace RENLATIA.Common.RevitEx
{
    /// <summary>
    /// 文档中的图元
    /// </summary>
    public static class XcDocumentEx
    {
        /// <summary>
        /// 文档中某一类的全部图元
        /// </summary>
        public static List<T> GetFilterElements<T>(this Document doc) where T : Element
        {
            // Scans the whole document rather than one view and returns a snapshot list.
            return new FilteredElementCollector(doc).OfClass(typeof(T)).Cast<T>().ToList();
        }

        /// <summary>
        /// 文档中的全部标高
        /// </summary>
        public static List<Level> GetLevels(this Document doc)
        {
            return doc.GetFilterElements<Level>();
        }

        /// <summary>
        /// 文档中的全部楼板
        /// </summary>
        public static List<Floor> GetFloors(this Document doc)
        {
            return doc.GetFilterElements<Floor>();
        }

        /// <summary>
        /// 当前层：当前视图的标高，视图没有标高时为文档的第一个标高，文档没有标高时为 null
        /// </summary>
        public static Level GetCurrentLevel(this Document doc)
        {
            // A view with no level, such as a 3D view, falls back to the first level in collection
            // order, which need not be the lowest.
            return doc.ActiveView?.GenLevel ?? doc.GetFilterElements<Level>().FirstOrDefault();
        }
    }
}
