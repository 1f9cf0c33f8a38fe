/*
 * A Revit pick filter that accepts elements in the structural columns or structural framing
 * category, matched by comparing category ids. AllowReference passes every reference.
 */
namespace RENLATIA.Common.RENLATIA.Common.Revit.SelectFilters
{
    using Autodesk.Revit.DB;
    using Autodesk.Revit.DB.Structure;
    using Autodesk.Revit.UI.Selection;
    using System.Runtime.CompilerServices;

    public class XcStructuralElementFilter : ISelectionFilter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AllowElement(Element elem)
        {
            // Matching uses the category id alone, so any element in either category passes,
            // whatever its family or type.
            if (elem.Category.Id.IntegerValue == (int)BuiltInCategory.OST_StructuralColumns || elem.Category.Id.IntegerValue == (int)BuiltInCategory.OST_StructuralFraming)
            {
                return true;
            }
            return false;
        }
 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AllowReference(Reference reference, XYZ position)
        {
            return true;
        }
    }
}
