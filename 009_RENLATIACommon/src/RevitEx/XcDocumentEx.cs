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
            return new FilteredElementCollector(doc).OfClass(typeof(T)).Cast<T>().ToList();
        }
    }
}
