/*
 * Collects every floor element of a Revit document.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace RENLATIA.CADTools
{
    /// <summary>
    /// 楼板
    /// </summary>
    public static class FloorUtils
    {
        /// <summary>
        /// 文档中的全部楼板
        /// </summary>
        public static List<Floor> GetFloorInDoc(Document doc)
        {
            // OfClass(typeof(Floor)) keeps placed floors on all levels; floor types are another
            // class and are left out.
            return new FilteredElementCollector(doc).OfClass(typeof(Floor)).Cast<Floor>().ToList();
        }
    }
}
