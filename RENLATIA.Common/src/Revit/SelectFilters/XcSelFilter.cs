/*
 * A Revit selection filter that passes each element to a predicate the caller supplies and rejects
 * every sub-element reference.
 */
using System;
using System.Runtime.CompilerServices;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.DB;

namespace RENLATIA.Common.Revit.SelectFilters
{
    public class XcSelFilter : ISelectionFilter
    {
        System.Func<Element, bool> fun;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcSelFilter(System.Func<Element, bool> pFunc)
        {
            // There is no null check, so a null predicate fails only when Revit first calls
            // AllowElement.
            fun = pFunc;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AllowElement(Element elem)
        {
            return fun(elem);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AllowReference(Reference reference, XYZ position)
        {
            return false;
        }
    }
}
