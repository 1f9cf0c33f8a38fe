using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace RENLATIA.CADTools.Utils
{
    /// <summary>
    /// 只允许选择指定的CAD导入实例
    /// </summary>
    public class ImportInstanceSelectionFilter : ISelectionFilter
    {
        private readonly ImportInstance _instance;

        public ImportInstanceSelectionFilter(ImportInstance instance)
        {
            _instance = instance;
        }

        public bool AllowElement(Element elem)
        {
            return elem.Id == _instance.Id;
        }

        public bool AllowReference(Reference reference, XYZ position)
        {
            return reference.ElementId == _instance.Id;
        }
    }
}
