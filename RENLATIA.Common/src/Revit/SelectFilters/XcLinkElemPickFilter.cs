using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using System.Runtime.CompilerServices;

namespace RENLATIA.Common.Revit.SelectFilters
{
    /// <summary>
    /// Revit selection filter for picking a CAD drawing linked or imported into the document (an
    /// import instance); Revit calls AllowElement for each candidate element and AllowReference for
    /// each sub-element reference.
    /// </summary>
    public class XcLinkElemPickFilter : ISelectionFilter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AllowElement(Element elem)
        {
            return elem is ImportInstance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AllowReference(Reference reference, XYZ position)
        {
            // The element itself was already allowed, so any of its references is.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcLinkElemPickFilter()
        {
        }
    }
}
