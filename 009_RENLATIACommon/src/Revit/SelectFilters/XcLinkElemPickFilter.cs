using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using System;
using System.Runtime.CompilerServices;

namespace RENLATIA.Common.Revit.SelectFilters
{
    /// <summary>
    /// Revit selection filter for picking elements during an interactive pick; Revit calls
    /// AllowElement for each candidate element and AllowReference for each sub-element reference.
    /// </summary>
    public class XcLinkElemPickFilter : ISelectionFilter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AllowElement(Element elem)
        {
            throw new ApplicationException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AllowReference(Reference reference, XYZ position)
        {
            throw new ApplicationException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcLinkElemPickFilter()
        {
            throw new ApplicationException();
        }
    }
}
