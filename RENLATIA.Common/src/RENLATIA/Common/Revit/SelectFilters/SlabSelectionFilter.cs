/*
 * A Revit pick filter that accepts Floor and RebarBarType elements and rejects everything else.
 * AllowReference accepts every reference, so only element picking is restricted.
 */
namespace RENLATIA.Common.RENLATIA.Common.Revit.SelectFilters
{
    using Autodesk.Revit.DB;
    using Autodesk.Revit.DB.Structure;
    using Autodesk.Revit.UI.Selection;
    using System.Runtime.CompilerServices;

    public class SlabSelectionFilter : ISelectionFilter
    {
        #region ISelectionFilter Members

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AllowElement(Element elem)
        {
            return elem is Floor || elem is RebarBarType ? true : false;
        }
 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AllowReference(Reference reference, XYZ position)
        {
            return true;
        }

        #endregion
    }
}
