using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace RENLATIA.SydeTro.BLL
{
    /// <summary>
    /// 构件集合管理: the structural members of the document, found by the level they stand on.
    /// </summary>
    public class SydeTroCollector
    {
        public SydeTroCollector(Document doc)
        {
            Document = doc;
        }

        public Document Document { get; }

        /// <summary>The non-type elements of the category on the level of that name.</summary>
        public IList<Element> GetElements(string levelName, BuiltInCategory category)
        {
            Level level = new FilteredElementCollector(Document).OfClass(typeof(Level)).FirstOrDefault(o => o.Name == levelName) as Level;
            if (level == null) return new List<Element>();
            return new FilteredElementCollector(Document).OfCategory(category).WhereElementIsNotElementType().Where(o => o.LevelId == level.Id).ToList();
        }
    }
}
